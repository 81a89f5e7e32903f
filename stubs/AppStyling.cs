// A stand-in for the Infragistics.Win.AppStyling types that the library calls: only those members, written from
// their callers, plus StyleManager, the application style that a program sets up in code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.AppStyling
{
    [Flags]
    public enum RoleState { Normal = 1, HotTracked = 2, Pressed = 4 }

    public enum ViewStyle { Default, Office2003, Excel2007, Office2010 }

    public enum ResolutionOrder { Default, ControlOnly, StyleOnly, ControlThenStyle, StyleThenControl }

    // The application style: the UIRole of each role name, and by component name its resolution order and
    // its custom property values.
    public static class StyleManager
    {
        public static readonly Dictionary<string, UIRole> Roles = new Dictionary<string, UIRole>();
        public static readonly Dictionary<string, ResolutionOrder> ResolutionOrders = new Dictionary<string, ResolutionOrder>();
        public static readonly Dictionary<string, Dictionary<string, object>> Properties = new Dictionary<string, Dictionary<string, object>>();

        public static void Clear()
        {
            Roles.Clear();
            ResolutionOrders.Clear();
            Properties.Clear();
        }
    }

    public static class StyleUtilities
    {
        public static object CalculateResolvedValue(ResolutionOrder order, object styleVal, object controlVal, object defVal, object resolveVal)
        {
            bool styleSet = IsSet(styleVal, defVal);
            bool controlSet = IsSet(controlVal, defVal);

            switch (order)
            {
                case ResolutionOrder.ControlOnly:
                    return controlSet ? controlVal : resolveVal;
                case ResolutionOrder.StyleOnly:
                    return styleSet ? styleVal : resolveVal;
                case ResolutionOrder.ControlThenStyle:
                    return controlSet ? controlVal : styleSet ? styleVal : resolveVal;
                default:
                    return styleSet ? styleVal : controlSet ? controlVal : resolveVal;
            }
        }

        private static bool IsSet(object val, object defVal)
        {
            return val != null && !Object.Equals(val, defVal);
        }
    }

    public class ResolutionOrderInfo
    {
        private readonly ResolutionOrder order;

        public ResolutionOrderInfo(ResolutionOrder order)
        {
            this.order = order;
        }

        public bool UseControlInfo { get { return this.order != ResolutionOrder.StyleOnly; } }
    }

    // What a component reads of the application style; its role names come in index order.
    public abstract class ComponentRole
    {
        private readonly string componentName;
        private readonly string[] roleNames;
        private readonly Hashtable cachedValues = new Hashtable();

        protected ComponentRole(string componentName, string[] roleNames)
        {
            this.componentName = componentName;
            this.roleNames = roleNames;
        }

        public static ResolutionOrderInfo GetResolutionOrderInfo(ComponentRole componentRole)
        {
            return new ResolutionOrderInfo(componentRole != null ? componentRole.ResolutionOrder : ResolutionOrder.Default);
        }

        public ResolutionOrder ResolutionOrder
        {
            get
            {
                ResolutionOrder order;
                return StyleManager.ResolutionOrders.TryGetValue(this.componentName, out order) ? order : ResolutionOrder.Default;
            }
        }

        public UIRole GetRole(int index)
        {
            UIRole role;
            StyleManager.Roles.TryGetValue(this.roleNames[index], out role);
            return role;
        }

        public bool HasProperty(string name)
        {
            Dictionary<string, object> props;
            return StyleManager.Properties.TryGetValue(this.componentName, out props) && props.ContainsKey(name);
        }

        public object GetProperty(string name)
        {
            return StyleManager.Properties[this.componentName][name];
        }

        public object CachePropertyValue(object styleVal, object controlVal, object defVal, object resolveVal, int index)
        {
            object val = StyleUtilities.CalculateResolvedValue(this.ResolutionOrder, styleVal, controlVal, defVal, resolveVal);
            this.cachedValues[index] = val;
            return val;
        }

        public bool GetCachedProperty(int index, out object val)
        {
            val = this.cachedValues[index];
            return this.cachedValues.ContainsKey(index);
        }

        public void ClearCachedPropertyValues()
        {
            this.cachedValues.Clear();
        }
    }

    public class UIRole
    {
        private static readonly RoleState[] MostSpecificFirst = { RoleState.Pressed, RoleState.HotTracked, RoleState.Normal };

        public readonly Dictionary<RoleState, AppearanceData> Appearances = new Dictionary<RoleState, AppearanceData>();

        public UIElementBorderStyle BorderStyle { get; set; }

        public UIElementButtonStyle ButtonStyle { get; set; }

        public UIElementButtonStyle GetButtonStyle(ComponentRole componentRole)
        {
            return this.ButtonStyle;
        }

        public bool HasAppearance(RoleState state)
        {
            foreach (RoleState setState in this.Appearances.Keys)
            {
                if ((setState & state) != 0)
                    return true;
            }

            return false;
        }

        public void ResolveAppearance(ref AppearanceData data, ref AppearancePropFlags flags, RoleState state)
        {
            foreach (RoleState setState in MostSpecificFirst)
            {
                AppearanceData app;
                if ((setState & state) == 0 || !this.Appearances.TryGetValue(setState, out app))
                    continue;

                if ((flags & AppearancePropFlags.BackColor) != 0 && !app.BackColor.IsEmpty)
                {
                    data.BackColor = app.BackColor;
                    flags &= ~AppearancePropFlags.BackColor;
                }

                if ((flags & AppearancePropFlags.ForeColor) != 0 && !app.ForeColor.IsEmpty)
                {
                    data.ForeColor = app.ForeColor;
                    flags &= ~AppearancePropFlags.ForeColor;
                }
            }
        }
    }

    public class AppStyleProperty
    {
        private readonly string name;
        private readonly Type valueType;

        public AppStyleProperty(string name, Type valueType, AppStylePropertyConverter converter)
        {
            this.name = name;
            this.valueType = valueType;
        }

        public string Name { get { return this.name; } }
        public Type ValueType { get { return this.valueType; } }
        public object DefaultValue { get; set; }
        public ValueConstraint Constraint { get; set; }
        public string Description { get; set; }
    }

    public class AppStylePropertyConverter { }
}
