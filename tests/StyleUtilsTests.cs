/*
 * Checks StyleUtils against the application style kept in the static StyleManager dictionaries.
 * Each test first registers roles, resolution orders or property values by name, then creates
 * controls and asserts what StyleUtils resolves, caches or reports for them. Because that state is
 * static, the constructor clears it for each test and parallel execution is turned off. Most tests
 * run through a real control's ComponentRole. NoRoleControl covers the case where a control has no
 * component role at all.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using Xunit;
using ComponentType = Infragistics.Win.UltraWinEditors.StyleUtils.ComponentType;
using Role = Infragistics.Win.UltraWinEditors.StyleUtils.Role;
using CachedProperty = Infragistics.Win.UltraWinEditors.StyleUtils.CachedProperty;

// The tests set the one static application style.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StyleUtilsTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this runs before each one. Without it, a role
    /// set in one test would leak into others, for example ARoleTheStyleDoesNotSet, which expects a
    /// null role.
    /// </summary>
    public StyleUtilsTests()
    {
        StyleManager.Clear();
    }

    /// <summary>
    /// Assigning through the indexer replaces any role already registered under the name. A test
    /// can therefore re-register a name to start that role over.
    /// </summary>
    static UIRole SetRole(string name)
    {
        UIRole role = new UIRole();
        StyleManager.Roles[name] = role;
        return role;
    }

    /// <summary>
    /// Because this returns null, the base ComponentRole getter never stores anything, and every
    /// read calls this method again.
    /// </summary>
    class NoRoleControl : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return null;
        }
    }

    [Fact]
    public void RoleDefinitionsOfSeveralComponents()
    {
        // ComponentType values combine as bit flags. The expected names list the three host roles
        // before the text editor's one.
        ComponentType components = ComponentType.UltraCalculatorDropDownHost | ComponentType.UltraTextEditor;
        UIRoleDefinition[] defs = StyleUtils.GetRoleDefinitions(components);
        string[] names = { "UltraCalculatorDropDownHost", "UltraCalculatorDropDownHostOkButton", "UltraCalculatorDropDownHostCancelButton", "UltraTextEditor" };

        Assert.Equal(names, Array.ConvertAll(defs, def => def.Name));
        Assert.Equal(names, StyleUtils.GetRoleNames(components));
        Assert.Equal("ControlArea", defs[0].BaseRoleName);
        Assert.Equal("UltraCalculatorButtonBase", defs[1].BaseRoleName);
        Assert.Equal(RoleState.Normal | RoleState.HotTracked | RoleState.Pressed, defs[1].States);
        Assert.Equal(SupportedRoleProperties.StyleAndAppearance, defs[3].SupportedProperties);
        Assert.Equal("UltraOptionSet", StyleUtils.GetRoleName(Role.UltraOptionSet));
        Assert.Equal(new[] { "UltraPictureBox", "UltraCalculator" }, StyleUtils.GetRoleNames(new[] { Role.UltraPictureBox, Role.UltraCalculator }));
        Assert.Equal(new[] { "a", "b", "c" }, StyleUtils.Combine(new[] { "a" }, new[] { "b", "c" }));
        // Assert.Same checks identity: when one side is null or empty, Combine returns the other
        // array itself, not a copy.
        Assert.Same(names, StyleUtils.Combine(null, names));
        Assert.Same(names, StyleUtils.Combine(names, new string[0]));
    }

    [Fact]
    public void ComponentRoleFindsTheStyleRoleOfEachRoleName()
    {
        // The role names for caching match the Role enum's names in value order. That lines each
        // Role up with its index in the component role's name array.
        Assert.Equal(Enum.GetNames(typeof(Role)), StyleUtils.GetSortedRoleNamesForCaching());

        UIRole numeric = SetRole("UltraCalculatorButtonNumeric");
        Assert.Same(numeric, StyleUtils.GetRole(new UltraCalculator(), Role.UltraCalculatorButtonNumeric));
    }

    [Fact]
    public void ComponentInfo()
    {
        // Doubling visits every single-bit ComponentType from 1 to LastValue. For example, the
        // values 1, 2 and 4 are each checked on their own, never combined.
        for (int bit = 1; bit <= (int)ComponentType.LastValue; bit <<= 1)
        {
            ComponentType component = (ComponentType)bit;
            string mainRoleName = StyleUtils.GetRoleName(StyleUtils.GetMainRole(component));
            UIRole mainRole = SetRole(mainRoleName);
            // Activator needs a public parameterless constructor, which each control class has
            // implicitly.
            UltraControlBase control = (UltraControlBase)Activator.CreateInstance(StyleUtils.GetComponentType(component));

            Assert.Equal(mainRoleName, StyleUtils.GetComponentName(component));
            Assert.Same(mainRole, StyleUtils.GetMainRole(control));
        }

        Assert.Equal(11, StyleUtils.GetIndex(ComponentType.UltraTimeZoneEditor));
        Assert.Equal(typeof(TimeZoneEditor), StyleUtils.GetComponentEditorType(ComponentType.UltraTimeZoneEditor));
        Assert.True(StyleUtils.UseScrollbars(ComponentType.UltraTimeZoneEditor));
        Assert.False(StyleUtils.UseToolTips(ComponentType.UltraTimeZoneEditor));
        Assert.Equal(SupportedComponentProperties.Appearance | SupportedComponentProperties.ImageConstraint,
            StyleUtils.GetSupportedProperties(ComponentType.UltraPictureBox));
        // The calculator drop-down host has no editor type, so null is expected.
        Assert.Null(StyleUtils.GetComponentEditorType(ComponentType.UltraCalculatorDropDownHost));
    }

    [Fact]
    public void CustomProperties()
    {
        // Assert.Single fails unless there is exactly one custom property, and returns that
        // property.
        AppStyleProperty property = Assert.Single(StyleUtils.GetCustomProperties(ComponentType.UltraPictureBox));

        Assert.Equal("ImageTransparentColor", property.Name);
        Assert.Equal(typeof(Color), property.ValueType);
        Assert.Equal(Color.Empty, property.DefaultValue);
        Assert.Equal("The color in the control's image that is drawn transparent.", property.Description);
        Assert.Equal("ImageTransparentColor", StyleUtils.GetCustomPropertyName(CachedProperty.ImageTransparentColor));
    }

    [Fact]
    public void ControlRoles()
    {
        UIRole role = SetRole("UltraTextEditor");
        // With StyleOnly, the stub ResolutionOrderInfo reports UseControlInfo as false, which the
        // asserts below expect.
        StyleManager.ResolutionOrders["UltraTextEditor"] = ResolutionOrder.StyleOnly;
        UltraTextEditor editor = new UltraTextEditor();
        ComponentRole componentRole = StyleUtils.GetComponentRole(editor);
        ResolutionOrderInfo resOrder;

        Assert.Same(role, StyleUtils.GetRole(editor, Role.UltraTextEditor));
        Assert.Same(role, StyleUtils.GetRole(componentRole, Role.UltraTextEditor));
        Assert.Same(role, StyleUtils.GetRole(editor, Role.UltraTextEditor, out resOrder));
        Assert.False(resOrder.UseControlInfo);
        Assert.Same(role, StyleUtils.GetRole(componentRole, Role.UltraTextEditor, out resOrder));
        Assert.Same(role, StyleUtils.GetMainRole(editor));
        Assert.False(StyleUtils.GetResolutionOrder(editor).UseControlInfo);
        Assert.False(StyleUtils.UseControlInfo(editor));
    }

    [Fact]
    public void ResolvedBorderAndButtonStyles()
    {
        UIRole editArea = SetRole("UltraCalculatorEditArea");
        editArea.BorderStyle = UIElementBorderStyle.Rounded1;
        UIRole button = SetRole("UltraCalculatorButtonNumeric");
        button.ButtonStyle = UIElementButtonStyle.Office2010;
        UltraCalculator calculator = new UltraCalculator();
        ComponentRole componentRole = calculator.ComponentRole;

        Assert.Equal(UIElementBorderStyle.Rounded1, StyleUtils.GetResolvedBorderStyle(calculator, Role.UltraCalculatorEditArea, UIElementBorderStyle.Inset, UIElementBorderStyle.Solid));
        Assert.Equal(UIElementBorderStyle.Rounded1, StyleUtils.GetResolvedBorderStyle(calculator, editArea, UIElementBorderStyle.Inset, UIElementBorderStyle.Solid));
        // The button role's BorderStyle was never set, so it is Default and counts as unset. The
        // control value Inset therefore wins. In the next assert the control value is Default too,
        // so the fallback Solid is returned.
        Assert.Equal(UIElementBorderStyle.Inset, StyleUtils.GetResolvedBorderStyle(componentRole, button, UIElementBorderStyle.Inset, UIElementBorderStyle.Solid));
        Assert.Equal(UIElementBorderStyle.Solid, StyleUtils.GetResolvedBorderStyle(componentRole, button, UIElementBorderStyle.Default, UIElementBorderStyle.Solid));
        Assert.Equal(UIElementBorderStyle.Rounded1, StyleUtils.GetRoleBorderStyle(calculator, Role.UltraCalculatorEditArea));
        Assert.Equal(UIElementBorderStyle.Rounded1, StyleUtils.GetRoleBorderStyle(componentRole, Role.UltraCalculatorEditArea));
        Assert.Equal(UIElementBorderStyle.Rounded1, StyleUtils.GetRoleBorderStyle(componentRole, editArea));

        Assert.Equal(UIElementButtonStyle.Office2010, StyleUtils.GetResolvedButtonStyle(calculator, Role.UltraCalculatorButtonNumeric, UIElementButtonStyle.Flat, UIElementButtonStyle.Button3D));
        Assert.Equal(UIElementButtonStyle.Office2010, StyleUtils.GetResolvedButtonStyle(calculator, button, UIElementButtonStyle.Flat, UIElementButtonStyle.Button3D));
        // The edit area role's ButtonStyle was never set, so the control value Flat is returned.
        Assert.Equal(UIElementButtonStyle.Flat, StyleUtils.GetResolvedButtonStyle(componentRole, editArea, UIElementButtonStyle.Flat, UIElementButtonStyle.Button3D));
        Assert.Equal(UIElementButtonStyle.Office2010, StyleUtils.GetRoleButtonStyle(calculator, Role.UltraCalculatorButtonNumeric));
        Assert.Equal(UIElementButtonStyle.Office2010, StyleUtils.GetRoleButtonStyle(componentRole, Role.UltraCalculatorButtonNumeric));
        Assert.Equal(UIElementButtonStyle.Office2010, StyleUtils.GetRoleButtonStyle(componentRole, button));
    }

    /// <summary>
    /// The columns give the expected result when both values are set, when only the control's Inset
    /// is set, and when only the style's Solid is set. In every case the fallback is None. For
    /// example, StyleOnly ignores the control, so the control-only case falls back to None.
    /// </summary>
    [Theory]
    [InlineData(ResolutionOrder.StyleThenControl, UIElementBorderStyle.Solid, UIElementBorderStyle.Inset, UIElementBorderStyle.Solid)]
    [InlineData(ResolutionOrder.ControlThenStyle, UIElementBorderStyle.Inset, UIElementBorderStyle.Inset, UIElementBorderStyle.Solid)]
    [InlineData(ResolutionOrder.ControlOnly, UIElementBorderStyle.Inset, UIElementBorderStyle.Inset, UIElementBorderStyle.None)]
    [InlineData(ResolutionOrder.StyleOnly, UIElementBorderStyle.Solid, UIElementBorderStyle.None, UIElementBorderStyle.Solid)]
    public void EachResolutionOrder(ResolutionOrder order, UIElementBorderStyle bothSet, UIElementBorderStyle controlSet, UIElementBorderStyle styleSet)
    {
        StyleManager.ResolutionOrders["UltraTextEditor"] = order;
        UltraTextEditor editor = new UltraTextEditor();

        // No role is registered yet, so the style value is missing and only the control value can
        // win.
        Assert.Equal(controlSet, StyleUtils.GetResolvedBorderStyle(editor, Role.UltraTextEditor, UIElementBorderStyle.Inset, UIElementBorderStyle.None));
        SetRole("UltraTextEditor").BorderStyle = UIElementBorderStyle.Solid;
        Assert.Equal(bothSet, StyleUtils.GetResolvedBorderStyle(editor, Role.UltraTextEditor, UIElementBorderStyle.Inset, UIElementBorderStyle.None));
        Assert.Equal(styleSet, StyleUtils.GetResolvedBorderStyle(editor, Role.UltraTextEditor, UIElementBorderStyle.Default, UIElementBorderStyle.None));
        // UseControlInfo is false only for StyleOnly.
        Assert.Equal(order != ResolutionOrder.StyleOnly, StyleUtils.UseControlInfo(editor));
    }

    [Fact]
    public void CachedPropertyValuesUntilDirtied()
    {
        UIRole role = SetRole("UltraTextEditor");
        role.BorderStyle = UIElementBorderStyle.Solid;
        role.ButtonStyle = UIElementButtonStyle.Office2003;
        StyleManager.Properties["UltraTextEditor"] = new Dictionary<string, object> { { "ImageTransparentColor", Color.Magenta } };
        UltraTextEditor editor = new UltraTextEditor();
        object val;

        // Nothing has been cached for this control yet, so the lookup reports false.
        Assert.False(StyleUtils.GetCachedPropertyVal(editor, CachedProperty.BorderStyle, out val));
        Assert.Equal(UIElementBorderStyle.Solid, StyleUtils.CacheBorderStylePropertyValue(editor, CachedProperty.BorderStyle, Role.UltraTextEditor, UIElementBorderStyle.Inset, UIElementBorderStyle.None));
        Assert.Equal(UIElementButtonStyle.Office2003, StyleUtils.CacheButtonStylePropertyValue(editor, CachedProperty.DisplayStyle, Role.UltraTextEditor, UIElementButtonStyle.Flat, UIElementButtonStyle.Button3D));
        // Under the default style-first order, the style's Magenta beats the control's Red.
        // Color.Empty is the default that marks a value as unset, and Black is the fallback.
        Assert.Equal(Color.Magenta, StyleUtils.CachePropertyValue(editor, CachedProperty.ImageTransparentColor, Color.Red, Color.Empty, Color.Black));
        // This overload takes the style value directly: Raised beats the control's Inset.
        Assert.Equal(UIElementBorderStyle.Raised, StyleUtils.CachePropertyValue(editor, CachedProperty.BorderStyleEditArea, UIElementBorderStyle.Raised, UIElementBorderStyle.Inset, UIElementBorderStyle.Default, UIElementBorderStyle.None));

        // The role changes after caching, but the cache still returns Solid until
        // DirtyCachedPropertyVals clears it.
        role.BorderStyle = UIElementBorderStyle.Dashed;
        Assert.True(StyleUtils.GetCachedPropertyVal(editor, CachedProperty.BorderStyle, out val));
        Assert.Equal(UIElementBorderStyle.Solid, val);
        Assert.True(StyleUtils.GetCachedPropertyVal(editor, CachedProperty.ImageTransparentColor, out val));
        Assert.Equal(Color.Magenta, val);

        StyleUtils.DirtyCachedPropertyVals(editor);
        Assert.False(StyleUtils.GetCachedPropertyVal(editor, CachedProperty.BorderStyle, out val));
        // Once the cache is cleared, resolving again reads the role's new value, Dashed.
        Assert.Equal(UIElementBorderStyle.Dashed, StyleUtils.CacheBorderStylePropertyValue(editor, CachedProperty.BorderStyle, Role.UltraTextEditor, UIElementBorderStyle.Inset, UIElementBorderStyle.None));
    }

    [Fact]
    public void ACustomPropertyTheStyleDoesNotSetIsTheControls()
    {
        UltraTextEditor editor = new UltraTextEditor();

        // There is no Properties entry for the component, so the style value is missing and the
        // control's Red is returned.
        Assert.Equal(Color.Red, StyleUtils.CachePropertyValue(editor, CachedProperty.ImageTransparentColor, Color.Red, Color.Empty, Color.Black));
    }

    [Fact]
    public void AControlWithNoComponentRole()
    {
        SetRole("UltraTextEditor").BorderStyle = UIElementBorderStyle.Solid;
        NoRoleControl control = new NoRoleControl();
        object val;

        // Without a component role there is no role to find. The order defaults to Default, so
        // control info is used, and the control's Inset is resolved even though an UltraTextEditor
        // role with Solid exists.
        Assert.Null(StyleUtils.GetRole(control, Role.UltraTextEditor));
        Assert.Null(StyleUtils.GetMainRole(control));
        Assert.True(StyleUtils.UseControlInfo(control));
        Assert.Equal(UIElementBorderStyle.Inset, StyleUtils.GetResolvedBorderStyle(control, Role.UltraTextEditor, UIElementBorderStyle.Inset, UIElementBorderStyle.None));
        Assert.Equal(UIElementButtonStyle.Default, StyleUtils.GetRoleButtonStyle(control, Role.UltraTextEditor));
        // Both sides are unset here, so the fallback None is returned.
        Assert.Equal(UIElementBorderStyle.None, StyleUtils.CacheBorderStylePropertyValue(control, CachedProperty.BorderStyle, Role.UltraTextEditor, UIElementBorderStyle.Default, UIElementBorderStyle.None));
        Assert.Equal(Color.Red, StyleUtils.CachePropertyValue(control, CachedProperty.ImageTransparentColor, Color.Red, Color.Empty, Color.Black));
        // With no component role there is no cache, so nothing can be read back. The dirty call
        // afterwards is expected to return without throwing.
        Assert.False(StyleUtils.GetCachedPropertyVal(control, CachedProperty.BorderStyle, out val));
        StyleUtils.DirtyCachedPropertyVals(control);
    }

    [Fact]
    public void RoleAppearances()
    {
        UIRole button = SetRole("UltraCalculatorButton");
        button.Appearances[RoleState.Normal] = new AppearanceData { BackColor = Color.White, ForeColor = Color.Black };
        button.Appearances[RoleState.HotTracked] = new AppearanceData { BackColor = Color.Gold };
        UIRole role = StyleUtils.GetRole(new UltraCalculator(), Role.UltraCalculatorButton);
        AppearanceData data = new AppearanceData();
        AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;

        // HasAppearance is true when any state in the mask has an appearance. HotTracked has one,
        // while Pressed alone does not.
        Assert.True(StyleUtils.HasAppearance(role, RoleState.HotTracked | RoleState.Pressed));
        Assert.False(StyleUtils.HasAppearance(role, RoleState.Pressed));
        // States are tried from Pressed to HotTracked to Normal. HotTracked gives Gold and clears
        // the BackColor flag. Normal then adds only ForeColor Black, which leaves no flags set.
        StyleUtils.ResolveAppearance(role, RoleState.Normal | RoleState.HotTracked, ref data, ref flags);
        Assert.Equal(Color.Gold, data.BackColor);
        Assert.Equal(Color.Black, data.ForeColor);
        Assert.Equal((AppearancePropFlags)0, flags);
    }

    [Fact]
    public void ARoleTheStyleDoesNotSet()
    {
        // No role is registered for this test, so GetRole returns null. The calls below are
        // expected to return without throwing: they report no appearance, leave the flags as they
        // were and fall back to the control's values.
        UIRole role = StyleUtils.GetRole(new UltraCalculator(), Role.UltraCalculatorButton);
        AppearanceData data = new AppearanceData();
        AppearancePropFlags flags = AppearancePropFlags.BackColor;

        Assert.Null(role);
        Assert.False(StyleUtils.HasAppearance(role, RoleState.Normal));
        StyleUtils.ResolveAppearance(role, RoleState.Normal, ref data, ref flags);
        Assert.Equal(AppearancePropFlags.BackColor, flags);
        Assert.Equal(UIElementBorderStyle.Default, StyleUtils.GetRoleBorderStyle(new UltraCalculator(), Role.UltraCalculatorButton));
        Assert.Equal(UIElementButtonStyle.Flat, StyleUtils.GetResolvedButtonStyle(new UltraCalculator(), Role.UltraCalculatorButton, UIElementButtonStyle.Flat, UIElementButtonStyle.Button3D));
    }

    [Fact]
    public void ViewStyleToButtonStyle()
    {
        // Each ViewStyle maps to the button style of the same name.
        Assert.Equal(UIElementButtonStyle.Default, StyleUtils.ViewStyleToButtonStyle(ViewStyle.Default));
        Assert.Equal(UIElementButtonStyle.Office2003, StyleUtils.ViewStyleToButtonStyle(ViewStyle.Office2003));
        Assert.Equal(UIElementButtonStyle.Excel2007, StyleUtils.ViewStyleToButtonStyle(ViewStyle.Excel2007));
        Assert.Equal(UIElementButtonStyle.Office2010, StyleUtils.ViewStyleToButtonStyle(ViewStyle.Office2010));
    }

    [Fact]
    public void IsHottracking()
    {
        UltraTextEditor editor = new UltraTextEditor();
        // The bounds are in the form's client coordinates and are 50 pixels wide. The point (5,5)
        // is inside the editor and (60,5) is past its right edge. The test moves the real cursor,
        // so it needs an interactive desktop.
        editor.Bounds = new Rectangle(10, 10, 50, 20);
        using (Form form = new Form())
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(100, 100);
            form.Controls.Add(editor);
            form.Show();

            Cursor.Position = editor.PointToScreen(new Point(5, 5));
            Assert.True(StyleUtils.IsHottracking(editor));
            editor.Enabled = false;
            Assert.False(StyleUtils.IsHottracking(editor));
            editor.Enabled = true;
            Cursor.Position = editor.PointToScreen(new Point(60, 5));
            Assert.False(StyleUtils.IsHottracking(editor));
            Assert.False(StyleUtils.IsHottracking(null));
        }
    }
}
