/*
 * Holds the app-styling metadata for the editor controls and reads it back. Two flat object tables
 * drive it: ROLES has six slots per role and COMPONENTS has eight slots per component. Role
 * definitions, role names and per-component facts are sliced out of these tables by fixed offsets.
 * The rest of the class fetches a control's ComponentRole and then reads UIRoles, cached property
 * values and resolved button or border styles through it. When a control has no ComponentRole,
 * each path falls back to the control's own value or to a Default style. A one-row custom-property
 * table, with its name array built lazily, links CachedProperty values to app-style property
 * names.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;


namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Static helper only; the private constructor below stops instances from being created.
    /// </summary>
    internal sealed class StyleUtils
    {
        #region Role and Component Definitions

        /// <summary>
        /// Width of one ROLES row; the ROLES_* constants that follow are slot offsets inside a row,
        /// so a row beginning at index i keeps its role name at i + ROLES_ROLE_NAME.
        /// </summary>
        internal const int ROLES_STEP = 6;
        internal const int ROLES_ROLE_ENUM = 0;
        internal const int ROLES_ROLE_NAME = 1;
        /// <summary>
        /// The base-role slot holds either a literal role name string or a Role value, and
        /// GetRolesHelper turns a Role value into its name through GetRoleName.
        /// </summary>
        internal const int ROLES_BASE_ROLE_NAME = 2;
        internal const int ROLES_ASSOCIATED_COMPONENTS = 3;
        internal const int ROLES_SUPPORTED_PROPERTIES = 4;
        internal const int ROLES_STATES = 5;

        /// <summary>
        /// The integer value of each member is passed as the index to ComponentRole.GetRole, and
        /// GetSortedRoleNamesForCaching places each role name at this same integer.
        /// </summary>
        internal enum Role
        {
            UltraCalculatorDropDown = 0,
            UltraCalculator,
            UltraCalculatorButtonBase,
            UltraCalculatorButton,
            UltraCalculatorButtonNumeric,
            UltraCalculatorButtonAction,
            UltraCalculatorButtonOperator,
            UltraCalculatorButtonImmediateAction,
            UltraCalculatorButtonImmediateThenPendingCalculations,
            UltraCalculatorButtonPendingCalculations,
            UltraCalculatorEditArea,
            UltraCalculatorDropDownHost,
            UltraCalculatorDropDownHostOkButton,
            UltraCalculatorDropDownHostCancelButton,
            UltraCheckEditor,
            UltraColorPicker,
            UltraComboEditor,
            UltraCurrencyEditor,
            UltraDateTimeEditor,
            UltraFontNameEditor,
            UltraNumericEditor,
            UltraOptionSet,
            UltraPictureBox,
            UltraTextEditor,
            UltraTimeZoneEditor,
                }

        /// <summary>
        /// Flat table of six objects per role, in this order: Role, name, base role (a string or a
        /// Role), associated ComponentType flags, SupportedRoleProperties and allowed RoleState
        /// flags. Adding a role means adding a whole six-slot row, or every later offset shifts.
        /// </summary>
        static object[] ROLES = 
            {
                Role.UltraCalculatorDropDown,               "UltraCalculatorDropDown",              "EditorControl", ComponentType.UltraCalculatorDropDown, SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraCalculator,                       "UltraCalculator",                      "ControlArea", ComponentType.UltraCalculator, SupportedRoleProperties.Appearance, RoleState.Normal,

                Role.UltraCalculatorButtonBase,             "UltraCalculatorButtonBase",            "Button", ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorButton,                 "UltraCalculatorButton",                Role.UltraCalculatorButtonBase, ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorButtonNumeric,          "UltraCalculatorButtonNumeric",         Role.UltraCalculatorButton, ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorButtonAction,           "UltraCalculatorButtonAction",          Role.UltraCalculatorButton, ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorButtonOperator,         "UltraCalculatorButtonOperator",        Role.UltraCalculatorButton, ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorButtonImmediateAction,  "UltraCalculatorButtonImmediateAction", Role.UltraCalculatorButton, ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorButtonImmediateThenPendingCalculations,  "UltraCalculatorButtonImmediateThenPendingCalculations",  Role.UltraCalculatorButton, ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorButtonPendingCalculations,  "UltraCalculatorButtonPendingCalculations", Role.UltraCalculatorButton, ComponentType.UltraCalculator, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorEditArea,               "UltraCalculatorEditArea",              "EditorControl", ComponentType.UltraCalculator, SupportedRoleProperties.Appearance, RoleState.Normal,

                Role.UltraCalculatorDropDownHost,           "UltraCalculatorDropDownHost",          "ControlArea", ComponentType.UltraCalculatorDropDownHost, SupportedRoleProperties.Appearance, RoleState.Normal,
                Role.UltraCalculatorDropDownHostOkButton,   "UltraCalculatorDropDownHostOkButton",  Role.UltraCalculatorButtonBase, ComponentType.UltraCalculatorDropDownHost, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,
                Role.UltraCalculatorDropDownHostCancelButton, "UltraCalculatorDropDownHostCancelButton",  Role.UltraCalculatorButtonBase, ComponentType.UltraCalculatorDropDownHost, SupportedRoleProperties.Style, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

                // component roles.
                Role.UltraCheckEditor,     "UltraCheckEditor",     "EditorControl", ComponentType.UltraCheckEditor , SupportedRoleProperties.Style, RoleState.Normal,
                Role.UltraColorPicker,     "UltraColorPicker",     "EditorControl", ComponentType.UltraColorPicker , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraComboEditor,     "UltraComboEditor",     "EditorControl", ComponentType.UltraComboEditor , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraCurrencyEditor,  "UltraCurrencyEditor",  "EditorControl", ComponentType.UltraCurrencyEditor , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraDateTimeEditor,  "UltraDateTimeEditor",  "EditorControl", ComponentType.UltraDateTimeEditor , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraFontNameEditor,  "UltraFontNameEditor",  "EditorControl", ComponentType.UltraFontNameEditor , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraNumericEditor,   "UltraNumericEditor",   "EditorControl", ComponentType.UltraNumericEditor , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraOptionSet,       "UltraOptionSet",       "EditorControl", ComponentType.UltraOptionSet , SupportedRoleProperties.Appearance, RoleState.Normal,
                Role.UltraPictureBox,      "UltraPictureBox",      "EditorControl", ComponentType.UltraPictureBox , SupportedRoleProperties.Appearance, RoleState.Normal,
                Role.UltraTextEditor,      "UltraTextEditor",      "EditorControl", ComponentType.UltraTextEditor , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
                Role.UltraTimeZoneEditor,  "UltraTimeZoneEditor",  "EditorControl", ComponentType.UltraTimeZoneEditor , SupportedRoleProperties.StyleAndAppearance, RoleState.Normal,
            };

        /// <summary>
        /// Width of one COMPONENTS row. A row is located as GetIndex(flag) * COMPONENTS_STEP, so
        /// row order must follow the bit order of ComponentType.
        /// </summary>
        const int COMPONENTS_STEP = 8;

        /// <summary>
        /// Each member is a single bit, and its bit position is its row number in COMPONENTS; for
        /// example UltraCalculator = 4096 is bit 12, so it uses row 12.
        /// </summary>
        [Flags()]
        internal enum ComponentType
        {
            UltraCalculatorDropDown = 1,
            UltraCheckEditor = 2,
            UltraColorPicker = 4,
            UltraComboEditor = 8,
            UltraCurrencyEditor = 16,
            UltraDateTimeEditor = 32,
            UltraFontNameEditor = 64,
            UltraNumericEditor = 128,
            UltraOptionSet = 256,
            UltraPictureBox = 512,
            UltraTextEditor = 1024,
            UltraTimeZoneEditor = 2048,
            UltraCalculator = 4096,
            UltraCalculatorDropDownHost = 8192,
            LastValue = UltraCalculatorDropDownHost,
            All = 65535, // Needed for custom properties
        }

        /// <summary>
        /// Eight objects per component: ComponentType, name, control Type, embeddable editor Type
        /// (null for the calculator and its drop-down host), scrollbar flag, tooltip flag,
        /// SupportedComponentProperties and main Role. These are read by GetComponentName,
        /// GetComponentType, GetComponentEditorType, UseScrollbars, UseToolTips,
        /// GetSupportedProperties and GetMainRole at offsets 1 to 7.
        /// </summary>
        static object[] COMPONENTS =
            {
                // single component roles
                ComponentType.UltraCalculatorDropDown,  "UltraCalculatorDropDown",  typeof(UltraCalculatorDropDown),    typeof(CalcDropDownEditor), false, false, SupportedComponentProperties.StyleAndAppearance, Role.UltraCalculatorDropDown,
                ComponentType.UltraCheckEditor,         "UltraCheckEditor",         typeof(UltraCheckEditor),           typeof(CheckEditor),        false, false, SupportedComponentProperties.Appearance,         Role.UltraCheckEditor,
                ComponentType.UltraColorPicker,         "UltraColorPicker",         typeof(UltraColorPicker),           typeof(ColorPickerEditor),  false, false, SupportedComponentProperties.StyleAndAppearance, Role.UltraColorPicker,
                ComponentType.UltraComboEditor,         "UltraComboEditor",         typeof(UltraComboEditor),           typeof(EditorWithCombo),    true,  false, SupportedComponentProperties.StyleAndAppearance, Role.UltraComboEditor,
                ComponentType.UltraCurrencyEditor,      "UltraCurrencyEditor",      typeof(UltraCurrencyEditor),        typeof(EditorWithMask),     false, false, SupportedComponentProperties.StyleAndAppearance, Role.UltraCurrencyEditor,
                ComponentType.UltraDateTimeEditor,      "UltraDateTimeEditor",      typeof(UltraDateTimeEditor),        typeof(DateTimeEditor),     false, false, SupportedComponentProperties.StyleAndAppearance, Role.UltraDateTimeEditor,
                ComponentType.UltraFontNameEditor,      "UltraFontNameEditor",      typeof(UltraFontNameEditor),        typeof(FontNameEditor),     true,  false, SupportedComponentProperties.StyleAndAppearance, Role.UltraFontNameEditor,
                ComponentType.UltraNumericEditor,       "UltraNumericEditor",       typeof(UltraNumericEditor),         typeof(EditorWithMask),     false, false, SupportedComponentProperties.StyleAndAppearance, Role.UltraNumericEditor,
                ComponentType.UltraOptionSet,           "UltraOptionSet",           typeof(UltraOptionSet),             typeof(OptionSetEditor),    false, false, SupportedComponentProperties.Appearance,         Role.UltraOptionSet,
                ComponentType.UltraPictureBox,          "UltraPictureBox",          typeof(UltraPictureBox),            typeof(EmbeddableImageRenderer),    false, false, SupportedComponentProperties.Appearance | SupportedComponentProperties.ImageConstraint,  Role.UltraPictureBox,
                ComponentType.UltraTextEditor,          "UltraTextEditor",          typeof(UltraTextEditor),            typeof(EditorWithText),     false, false, SupportedComponentProperties.StyleAndAppearance, Role.UltraTextEditor,
                ComponentType.UltraTimeZoneEditor,      "UltraTimeZoneEditor",      typeof(UltraTimeZoneEditor),        typeof(TimeZoneEditor),     true,  false, SupportedComponentProperties.StyleAndAppearance, Role.UltraTimeZoneEditor,
                ComponentType.UltraCalculator,          "UltraCalculator",          typeof(UltraCalculator),            null,                       false, false, SupportedComponentProperties.Appearance,         Role.UltraCalculator,
                ComponentType.UltraCalculatorDropDownHost, "UltraCalculatorDropDownHost", typeof(CalcDropDownHost),     null,                       false, false, SupportedComponentProperties.Appearance,         Role.UltraCalculatorDropDownHost,
            };

        #endregion Role and Component Definitions 

        /// <summary>
        /// Filled on the first GetCustomPropertyNames call and returned unchanged on every later
        /// call.
        /// </summary>
        static string[] cachedCustomPropertyNames = null;

        private StyleUtils() { }
        #region ResolutionOrder/CacheableValues

        /// <summary>
        /// Reads the UseControlInfo flag from the ResolutionOrderInfo of the control's
        /// ComponentRole.
        /// </summary>
        internal static bool UseControlInfo(UltraControlBase ultraCtrl)
        {
            return StyleUtils.GetResolutionOrder(ultraCtrl).UseControlInfo;
        }

        internal static ResolutionOrderInfo GetResolutionOrder(UltraControlBase ultraCtrl)
        {
            ComponentRole compRole = StyleUtils.GetComponentRole(ultraCtrl);
            // The role may be null here; the call passes it on as it is, so a control without a
            // ComponentRole still gets a ResolutionOrderInfo.
            return ComponentRole.GetResolutionOrderInfo(compRole);
        }

        internal static ComponentRole GetComponentRole(UltraControlBase ultraCtrl)
        {
			// May be null; every caller in this class checks for null or hands the value to a
			// method that does.
			return ultraCtrl.ComponentRole;

        }

        
        #endregion ResolutionOrder/CacheableValues

        #region GetRole

        /// <summary>
        /// Convenience overload that throws away the resolution order the full overload works out.
        /// </summary>
        internal static UIRole GetRole(UltraControlBase ultraCtrl, Role role)
        {
            ResolutionOrderInfo resOrder;

            return GetRole(ultraCtrl, role, out resOrder);
        }

        /// <summary>
        /// Returns null when the control has no ComponentRole; otherwise the Role's integer value
        /// picks the UIRole inside the component role.
        /// </summary>
        internal static UIRole GetRole(ComponentRole componentRole, Role role)
        {
            if (componentRole == null)
                return null;

            return componentRole.GetRole((int)role);
        }

        internal static UIRole GetRole(UltraControlBase ultraCtrl, Role role, out ResolutionOrderInfo resOrder)
        {
            return GetRole(StyleUtils.GetComponentRole(ultraCtrl), role, out resOrder);
        }

        internal static UIRole GetRole(ComponentRole componentRole, Role role, out ResolutionOrderInfo resOrder)
        {
            // Assigned before the null check because an out parameter must be set on every return
            // path, including the null one.
            resOrder = ComponentRole.GetResolutionOrderInfo(componentRole);

            if (componentRole == null)
                return null;

            return componentRole.GetRole((int)role);
        }
        
        #endregion GetRole

        #region CachedPropertyVals

        /// <summary>
        /// Returns false with val set to null when there is no ComponentRole. Otherwise the
        /// ComponentRole's cache slot numbered by the CachedProperty value answers the query.
        /// </summary>
        internal static bool GetCachedPropertyVal(UltraControlBase ultraCtrl, CachedProperty prop, out object val)
        {
            ComponentRole compRole = StyleUtils.GetComponentRole(ultraCtrl);

            if (null != compRole)
                return compRole.GetCachedProperty((int)prop, out val);

            val = null;
            return false;
        }

        /// <summary>
        /// Reads the border style set on the given role and stores the combined result under prop,
        /// with UIElementBorderStyle.Default as the value that means unset.
        /// </summary>
        internal static object CacheBorderStylePropertyValue(UltraControlBase ultraCtrl,
            CachedProperty prop,
            Role role,
            UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal)
        {
            UIElementBorderStyle styleVal = GetRoleBorderStyle(StyleUtils.GetComponentRole(ultraCtrl), role);

            return StyleUtils.CachePropertyValue(ultraCtrl,
                prop,
                styleVal,
                controlVal, UIElementBorderStyle.Default, resolveVal);
        }

        /// <summary>
        /// Button-style counterpart of CacheBorderStylePropertyValue; the role's style value is
        /// read with the ComponentRole passed to UIRole.GetButtonStyle.
        /// </summary>
        internal static object CacheButtonStylePropertyValue(UltraControlBase ultraCtrl,
            CachedProperty prop,
            Role role,
            UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal)
        {
            UIElementButtonStyle styleVal = GetRoleButtonStyle(StyleUtils.GetComponentRole(ultraCtrl), role);

            return StyleUtils.CachePropertyValue(ultraCtrl, prop,
                styleVal,
                controlVal, UIElementButtonStyle.Default, resolveVal);
        }

        /// <summary>
        /// With a ComponentRole, the style value, control value, default and resolve value are
        /// handed over to be combined and stored in slot prop. Without one, the style value is
        /// ignored and only the control value is resolved.
        /// </summary>
        internal static object CachePropertyValue(UltraControlBase ultraCtrl,
            CachedProperty prop,
            object styleValue,
            object controlVal, object defVal, object resolveVal)
        {
            ComponentRole compRole = StyleUtils.GetComponentRole(ultraCtrl);
            if (null != compRole)
                return compRole.CachePropertyValue(styleValue, controlVal, defVal, resolveVal, (int)prop);

            return ResolveValueHelper(controlVal, defVal, resolveVal);
        }

        /// <summary>
        /// Stands in resolveVal when the control value equals the default. For example, val =
        /// Default, defVal = Default, resolveVal = Solid gives Solid, while val = Raised gives
        /// Raised.
        /// </summary>
        static object ResolveValueHelper(object val, object defVal, object resolveVal)
        {
            return (defVal != resolveVal && Object.Equals(val, defVal)) ? resolveVal : val;
        }

        /// <summary>
        /// Overload for values that are not role-based: the style value comes from a custom
        /// property on the ComponentRole, looked up by the name of prop, and stays null when the
        /// role does not define that property.
        /// </summary>
        internal static object CachePropertyValue(UltraControlBase ultraCtrl,
            CachedProperty prop,
            object controlVal, object defVal, object resolveVal)
        {
            ComponentRole compRole = StyleUtils.GetComponentRole(ultraCtrl);
            if (null != compRole)
            {
                // Indexes the custom-name array by the enum value, so prop must have a row in
                // GetCustomPropertiesInfo.
                string custPropName = StyleUtils.GetCustomPropertyName(prop);

                object styleVal = null;
                if (compRole.HasProperty(custPropName))
                    styleVal = compRole.GetProperty(custPropName);

                return compRole.CachePropertyValue(styleVal, controlVal, defVal, resolveVal, (int)prop);
            }

            return ResolveValueHelper(controlVal, defVal, resolveVal);
        }

        #endregion CachedPropertyVals

        #region GetResolvedValues

        #region ButtonStyle

        /// <summary>
        /// Looks up the UIRole for eRole first; a missing ComponentRole gives a null UIRole, and
        /// that resolves to the style Default.
        /// </summary>
        internal static UIElementButtonStyle GetResolvedButtonStyle(UltraControlBase ultraCtrl, Role eRole,
            UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal)
        {
            ComponentRole componentRole = StyleUtils.GetComponentRole(ultraCtrl);
            return StyleUtils.GetResolvedButtonStyle(componentRole, GetRole(componentRole, eRole), controlVal, resolveVal);
        }

        internal static UIElementButtonStyle GetResolvedButtonStyle(UltraControlBase ultraCtrl, UIRole role,
            UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal)
        {
            ComponentRole componentRole = StyleUtils.GetComponentRole(ultraCtrl);
            return StyleUtils.GetResolvedButtonStyle(componentRole, role, controlVal, resolveVal);
        }

        internal static UIElementButtonStyle GetResolvedButtonStyle(ComponentRole componentRole, UIRole role,
            UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal)
        {
            // Uses the component role's ResolutionOrder, or ResolutionOrder.Default when there is
            // none, to pick among the role's style, the control value and resolveVal, with
            // UIElementButtonStyle.Default meaning unset.
            return (UIElementButtonStyle)StyleUtilities.CalculateResolvedValue(componentRole != null ? componentRole.ResolutionOrder : ResolutionOrder.Default,
                GetRoleButtonStyle(componentRole, role), controlVal, UIElementButtonStyle.Default, resolveVal);
        }
        
        #endregion ButtonStyle

        #region BorderStyle

        /// <summary>
        /// Border-style counterpart of the Role-based GetResolvedButtonStyle, going through GetRole
        /// and then the ComponentRole/UIRole overload.
        /// </summary>
        internal static UIElementBorderStyle GetResolvedBorderStyle(UltraControlBase ultraCtrl, Role eRole,
            UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal)
        {
            ComponentRole componentRole = StyleUtils.GetComponentRole(ultraCtrl);
            return StyleUtils.GetResolvedBorderStyle(componentRole, GetRole(componentRole, eRole),
                controlVal, resolveVal);
        }

        internal static UIElementBorderStyle GetResolvedBorderStyle(UltraControlBase ultraCtrl, UIRole role,
            UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal)
        {
            ComponentRole componentRole = StyleUtils.GetComponentRole(ultraCtrl);
            return StyleUtils.GetResolvedBorderStyle(componentRole, role, controlVal, resolveVal);
        }

        internal static UIElementBorderStyle GetResolvedBorderStyle(ComponentRole componentRole, UIRole role,
            UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal)
        {
            // Same resolution as the button style, using the role's BorderStyle and
            // UIElementBorderStyle.Default as the unset value.
            return (UIElementBorderStyle)StyleUtilities.CalculateResolvedValue(componentRole != null ? componentRole.ResolutionOrder : ResolutionOrder.Default,
                GetRoleBorderStyle(componentRole, role), controlVal, UIElementBorderStyle.Default, resolveVal);
        }
        
        #endregion BorderStyle
      
        #endregion GetResolvedValues

        #region GetRolePropertyVals

        internal static UIElementBorderStyle GetRoleBorderStyle(UltraControlBase ultraCtrl, Role eRole)
        {
            return GetRoleBorderStyle(GetComponentRole(ultraCtrl), eRole);
        }

        internal static UIElementBorderStyle GetRoleBorderStyle(ComponentRole componentRole, Role eRole)
        {
            return GetRoleBorderStyle(componentRole, GetRole(componentRole, eRole));
        }

        /// <summary>
        /// The componentRole argument is not read here; only the UIRole's own BorderStyle is
        /// returned, or Default when the role is null.
        /// </summary>
        internal static UIElementBorderStyle GetRoleBorderStyle(ComponentRole componentRole, UIRole role)
        {
            if (role == null)
                return UIElementBorderStyle.Default;

            return role.BorderStyle;
        }

        internal static UIElementButtonStyle GetRoleButtonStyle(UltraControlBase ultraCtrl, Role eRole)
        {
            return GetRoleButtonStyle(GetComponentRole(ultraCtrl), eRole);
        }

        /// <summary>
        /// Unlike the border version, the ComponentRole is passed into UIRole.GetButtonStyle, so
        /// the result can depend on the component role as well as the role.
        /// </summary>
        internal static UIElementButtonStyle GetRoleButtonStyle(ComponentRole componentRole, Role eRole)
        {
            UIRole role = GetRole(componentRole, eRole);
            if (role == null)
                return UIElementButtonStyle.Default;

            return role.GetButtonStyle(componentRole);
        }

        internal static UIElementButtonStyle GetRoleButtonStyle(ComponentRole componentRole, UIRole role)
        {
            if (role == null)
                return UIElementButtonStyle.Default;

            return role.GetButtonStyle(componentRole);
        }

        /// <summary>
        /// Clears the ComponentRole's cached values so that later CachePropertyValue calls work
        /// them out again from the current style and control values; it does nothing when there is
        /// no ComponentRole.
        /// </summary>
        internal static void DirtyCachedPropertyVals(UltraControlBase ultraCtrl)
        {
            ComponentRole componentRole = StyleUtils.GetComponentRole(ultraCtrl);

            if (null != componentRole)
                componentRole.ClearCachedPropertyValues();
        }

        #endregion  GetRolePropertyVals

        #region custom property names/info

        /// <summary>
        /// Takes slot 0 of each seven-slot row of GetCustomPropertiesInfo; with the single row now
        /// defined, the result is a one-element array.
        /// </summary>
        static string[] GetCustomPropertyNames()
        {
            if (cachedCustomPropertyNames != null)
                return cachedCustomPropertyNames;

            object[] customProps = GetCustomPropertiesInfo();
            string[] names = new string[customProps.Length / 7];
            for (int i = 0; i < customProps.Length; i += 7)
                names[i / 7] = (string)customProps[i];

            return cachedCustomPropertyNames = names;
        }

        internal static string GetCustomPropertyName(CachedProperty prop)
        {
            string[] names = GetCustomPropertyNames();
            // No bounds check, so a CachedProperty value at or above the number of info rows
            // raises IndexOutOfRangeException.
            return names[(int)prop];
        }

        /// <summary>
        /// Values double as cache slot indexes in ComponentRole and as indexes into the custom-name
        /// array.
        /// </summary>
        internal enum CachedProperty
        {
            ImageTransparentColor = 0,
            DisplayStyle = 1,
            BorderStyle = 2,
            BorderStyleEditArea = 3,
            LastValue = BorderStyleEditArea
        }

        /// <summary>
        /// Seven slots per custom property: name, value Type, default value, converter, constraint,
        /// ComponentType filter and a resource key for the description. Slots 3 and 4 are left null
        /// here, so GetCustomProperties builds the property with a null converter and a null
        /// constraint.
        /// </summary>
        static object[] GetCustomPropertiesInfo()
        {
            object[] customProps = new object[7];
            customProps[0] = "ImageTransparentColor";
            customProps[1] = typeof(Color);
            customProps[2] = Color.Empty;
            customProps[5] = ComponentType.All;
            customProps[6] = "LD_UltraTextEditor_P_ImageTransparentColor";
            return customProps;
        }

        /// <summary>
        /// Returns an AppStyleProperty for each row whose ComponentType filter shares a bit with
        /// component; a row marked All matches any nonzero component, and a component of 0 gives an
        /// empty array.
        /// </summary>
        internal static AppStyleProperty[] GetCustomProperties(ComponentType component)
        {
            object[] props = GetCustomPropertiesInfo();
            ArrayList list = new ArrayList();
            for (int i = 0; i < props.Length; i += 7)
            {
                ComponentType componentType = (ComponentType)props[i + 5];
                if ((component & componentType) != 0)
                {
                    string name = (string)props[i + 0];
                    Type valueType = (Type)props[i + 1];
                    object defVal = props[i + 2];
                    AppStylePropertyConverter converter = (AppStylePropertyConverter)props[i + 3];
                    ValueConstraint constraint = (ValueConstraint)props[i + 4];

                    AppStyleProperty property = new AppStyleProperty(name, valueType, converter);
                    property.DefaultValue = defVal;
                    property.Constraint = constraint;

                    string desc = (string)props[i + 6];
                    // The description is localized through SR only when a resource key is present;
                    // otherwise the property keeps no description.
                    if (desc != null && desc.Length > 0)
                        property.Description = SR.GetString(desc);

                    list.Add(property);
                }
            }

            return (AppStyleProperty[])list.ToArray(typeof(AppStyleProperty));

        }
        #endregion  custom property names/info

        #region Resolving UIRole Values

        /// <summary>
        /// A null role leaves appData and flags untouched, so the caller's own appearance values
        /// stand.
        /// </summary>
        internal static void ResolveAppearance(UIRole role, RoleState state,
            ref AppearanceData appData, ref AppearancePropFlags flags)
        {
            if (role != null)
                role.ResolveAppearance(ref appData, ref flags, state);
        }

        /// <summary>
        /// False for a null role; otherwise the role decides whether it has appearance settings for
        /// the given state.
        /// </summary>
        internal static bool HasAppearance(UIRole role, RoleState state)
        {
            return role != null && role.HasAppearance(state);
        }
        #endregion Resolving UIRole Values

        #region Component Info

        /// <summary>
        /// Returns the position of the lowest set bit, so a combined flag maps to its lowest
        /// member. For example, 256 gives 8 and All (65535) gives 0. A value of 0 finds no bit and
        /// returns 32, which is past the last COMPONENTS row, so the table readers would then
        /// throw.
        /// </summary>
        internal static int GetIndex(ComponentType componentType)
        {
            int val = (int)componentType;
            int i = 0;
            for (; i < 32; i++)
            {
                if (((val >> i) & 0x1) != 0)
                    return i;
            }

            return i;
        }

        internal static void DebugComponents(ComponentType componentType)
        {
        }

        internal static string GetComponentName(ComponentType componentType)
        {
            StyleUtils.DebugComponents(componentType);
            // Row start plus 1 is the name slot; for UltraOptionSet, bit 8 gives 8 * 8 + 1 = 65,
            // which holds "UltraOptionSet".
            return (string)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 1];
        }

        internal static Type GetComponentType(ComponentType componentType)
        {
            StyleUtils.DebugComponents(componentType);
            return (Type)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 2];
        }

        internal static Role GetMainRole(ComponentType componentType)
        {
            StyleUtils.DebugComponents(componentType);
            // Slot 7 holds the Role that represents the whole component in ROLES.
            return (Role)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 7];
        }
        /// <summary>
        /// Works only when the control's ComponentRole is a WinEditorsControlRole, since that type
        /// carries the ComponentType used to find the main Role; otherwise it returns null.
        /// </summary>
        internal static UIRole GetMainRole(UltraControlBase ultraCtrl)
        {
            WinEditorsControlRole componentRole = GetComponentRole(ultraCtrl) as WinEditorsControlRole;
            if (componentRole == null)
                return null;

            return StyleUtils.GetRole(componentRole, StyleUtils.GetMainRole(componentRole.ComponentType));
        }

        internal static Type GetComponentEditorType(ComponentType componentType)
        {
            StyleUtils.DebugComponents(componentType);
            // Slot 3 holds the embeddable editor Type, which is null for UltraCalculator and
            // UltraCalculatorDropDownHost.
            return (Type)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 3];
        }

        internal static bool UseScrollbars(ComponentType componentType)
        {
            StyleUtils.DebugComponents(componentType);
            // Slot 4 is the scrollbar flag; in the table it is true only for the combo, font-name
            // and time-zone editors.
            return (bool)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 4];
        }

        internal static bool UseToolTips(ComponentType componentType)
        {
            StyleUtils.DebugComponents(componentType);
            // Slot 5 is the tooltip flag, which is false in every row.
            return (bool)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 5];
        }

        internal static SupportedComponentProperties GetSupportedProperties(ComponentType componentType)
        {
            StyleUtils.DebugComponents(componentType);
            return (SupportedComponentProperties)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 6];
        }

        #endregion Component Info

        #region Role Info

        /// <summary>
        /// Asks GetRolesHelper for definitions only, so the names output it returns is null and is
        /// ignored.
        /// </summary>
        internal static UIRoleDefinition[] GetRoleDefinitions(ComponentType matchComponent)
        {
            UIRoleDefinition[] roleDefinitions;
            string[] roleNames;

            StyleUtils.GetRolesHelper(out roleNames, out roleDefinitions, matchComponent, false, true);

            return roleDefinitions;
        }

        internal static string[] GetRoleNames(ComponentType matchComponent)
        {
            UIRoleDefinition[] roleDefinitions;
            string[] roleNames;

            StyleUtils.GetRolesHelper(out roleNames, out roleDefinitions, matchComponent, true, false);

            return roleNames;
        }

        /// <summary>
        /// Linear search over the role slot of each row; returns null for a Role that has no row.
        /// </summary>
        internal static string GetRoleName(Role eRole)
        {
            for (int i = 0; i < ROLES.Length; i += ROLES_STEP)
            {
                if (eRole == (Role)ROLES[i])
                    return (string)ROLES[i + ROLES_ROLE_NAME];
            }

            return null;
        }

        /// <summary>
        /// When either input is null or empty, the other input array itself is returned rather than
        /// a copy, and two empty or null inputs return arr2 as it is.
        /// </summary>
        internal static string[] Combine(string[] arr1, string[] arr2)
        {
            if (arr1 == null || arr1.Length == 0)
                return arr2;

            if (arr2 == null || arr2.Length == 0)
                return arr1;

            string[] arr = new string[arr1.Length + arr2.Length];
            int k = 0;
            for (int i = 0; i < arr1.Length; i++)
                arr[k++] = arr1[i];

            for (int i = 0; i < arr2.Length; i++)
                arr[k++] = arr2[i];

            return arr;
        }

        /// <summary>
        /// Keeps the input order; an entry becomes null when its Role has no row.
        /// </summary>
        internal static string[] GetRoleNames(Role[] roles)
        {
            string[] roleNames = new string[roles.Length];
            for (int i = 0; i < roles.Length; i++)
                roleNames[i] = StyleUtils.GetRoleName(roles[i]);

            return roleNames;
        }

        /// <summary>
        ///  Returns the appstyling roles ordered in the same order as the Role enum.
        /// </summary>
        internal static string[] GetSortedRoleNamesForCaching()
        {
            // Places each name at the integer value of its Role, so the result can be indexed like
            // ComponentRole.GetRole. Values outside the array are skipped, a later duplicate does
            // not replace an earlier one, and a slot with no row stays null.
            string[] roles = new string[ROLES.Length / ROLES_STEP];
            for (int i = 0; i < ROLES.Length; i += ROLES_STEP)
            {
                Role role = (Role)ROLES[i + ROLES_ROLE_ENUM];
                string roleName = (string)ROLES[i + ROLES_ROLE_NAME];
                int roleValue = (int)role;
                if (roleValue >= 0 && roleValue < roles.Length && roles[roleValue] == null)
                    roles[roleValue] = roleName;
            }

            return roles;
        }

        #endregion Role Info
   
        /// <summary>
        /// Walks ROLES once and keeps the rows whose associated components share a bit with
        /// matchComponent. Only the requested outputs are built; an output that was not asked for
        /// comes back null.
        /// </summary>
        internal static void GetRolesHelper(out string[] roleNames, out UIRoleDefinition[] roleDefs,
            ComponentType matchComponent, bool getRoleNames, bool getRoleDefs)
        {
            ArrayList defsList = getRoleDefs ? new ArrayList() : null;
            ArrayList namesList = getRoleNames ? new ArrayList() : null;

            for (int i = 0; i < ROLES.Length; i += ROLES_STEP)
            {
                ComponentType associatedComponents = (ComponentType)ROLES[i + ROLES_ASSOCIATED_COMPONENTS];

                if ((matchComponent & associatedComponents) != 0)
                {
                    string roleName = (string)ROLES[i + ROLES_ROLE_NAME];
                    object baseRole = ROLES[i + ROLES_BASE_ROLE_NAME];
                    // A base role given as a Role is turned into its row name, so
                    // UltraCalculatorButtonNumeric gets "UltraCalculatorButton"; a string base
                    // role such as "Button" passes through as it is.
                    string baseRoleName = baseRole is Role ? StyleUtils.GetRoleName((Role)baseRole) : (string)baseRole;
                    RoleState stateFlags = (RoleState)ROLES[i + ROLES_STATES];
                    SupportedRoleProperties supportedProperties = (SupportedRoleProperties)ROLES[i + ROLES_SUPPORTED_PROPERTIES];

                    if (null != defsList)
                    {
                        UIRoleDefinition def = new UIRoleDefinition(roleName,
                            baseRoleName, stateFlags,
                            supportedProperties
                            );

                        defsList.Add(def);
                    }

                    if (null != namesList)
                        namesList.Add(roleName);
                }
            }

            roleDefs = null != defsList ? (UIRoleDefinition[])defsList.ToArray(typeof(UIRoleDefinition)) : null;
            roleNames = null != namesList ? (string[])namesList.ToArray(typeof(string)) : null;
        }

        /// <summary>
        /// Maps the four listed view styles to the matching button styles; any other ViewStyle
        /// leaves the starting value, UIElementButtonStyle.Default.
        /// </summary>
        internal static UIElementButtonStyle ViewStyleToButtonStyle(ViewStyle viewStyle)
        {
            UIElementButtonStyle btnStyle = UIElementButtonStyle.Default;
            switch (viewStyle)
            {
                case Infragistics.Win.AppStyling.ViewStyle.Excel2007:
                    btnStyle = UIElementButtonStyle.Excel2007;
                    break;
                case Infragistics.Win.AppStyling.ViewStyle.Office2003:
                    btnStyle = UIElementButtonStyle.Office2003;
                    break;
                case Infragistics.Win.AppStyling.ViewStyle.Default:
                    btnStyle = UIElementButtonStyle.Default;
                    break;
                case Infragistics.Win.AppStyling.ViewStyle.Office2010:
                    btnStyle = UIElementButtonStyle.Office2010;
                    break;
            }

            return btnStyle;
        }

        #region IsHottracking

        /// <summary>
        /// A null or disabled control never counts as hot-tracked.
        /// </summary>
        internal static bool IsHottracking(Control ctrl)
        {
            if (null == ctrl || !ctrl.Enabled)
                return false;

            // Control.MousePosition is in screen coordinates, so it is changed into client
            // coordinates before being compared with ClientRectangle.
            Point p = ctrl.PointToClient(Control.MousePosition);

			return ctrl.ClientRectangle.Contains(p);

        }		
		#endregion IsHottracking	

    }

}
