/*
 * Registers three roles in the static StyleManager, sets a ControlThenStyle order and an
 * ImageTransparentColor value for the "UltraTextEditor" component, and only then creates the
 * controls and queries StyleUtils. The stub ComponentRole looks the roles, orders and properties
 * up in StyleManager on each call, so the setup has to come before the queries. The printed values
 * follow the resolution rules shown in the tests: the style's value wins under the default order,
 * and the control's value wins under ControlThenStyle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;

// Sets up an application style, then prints what StyleUtils resolves from it for controls of the library.
class Program
{
    static void Main()
    {
        UIRole editArea = new UIRole();
        editArea.BorderStyle = UIElementBorderStyle.Rounded1;
        editArea.Appearances[RoleState.Normal] = new AppearanceData { BackColor = Color.Ivory, ForeColor = Color.Navy };
        // The key has to be a Role enum name, because the component role's role names equal
        // Enum.GetNames(typeof(Role)). A misspelled key is never found, and the role then counts
        // as unset.
        StyleManager.Roles["UltraCalculatorEditArea"] = editArea;

        UIRole button = new UIRole();
        button.ButtonStyle = UIElementButtonStyle.Office2010;
        button.Appearances[RoleState.HotTracked] = new AppearanceData { BackColor = Color.Gold };
        StyleManager.Roles["UltraCalculatorButtonNumeric"] = button;

        UIRole textEditor = new UIRole();
        textEditor.BorderStyle = UIElementBorderStyle.Solid;
        StyleManager.Roles["UltraTextEditor"] = textEditor;

        // ResolutionOrders and Properties are keyed by component name, not by role name. For
        // UltraTextEditor the test ComponentInfo asserts that the component name equals its main
        // role name.
        StyleManager.ResolutionOrders["UltraTextEditor"] = ResolutionOrder.ControlThenStyle;
        StyleManager.Properties["UltraTextEditor"] = new Dictionary<string, object> { { "ImageTransparentColor", Color.Magenta } };

        UltraCalculator calculator = new UltraCalculator();
        UltraTextEditor textBox = new UltraTextEditor();

        Console.WriteLine("UltraCalculator roles:");
        foreach (UIRoleDefinition def in StyleUtils.GetRoleDefinitions(StyleUtils.ComponentType.UltraCalculator))
            Console.WriteLine("  {0} : {1} ({2}; {3})", def.Name, def.BaseRoleName, def.States, def.SupportedProperties);

        // The calculator has no ResolutionOrders entry, so the default style-first order applies.
        // The style's Rounded1 beats the control value Inset, and Solid is printed only when
        // neither is set.
        Console.WriteLine("UltraCalculatorEditArea border style: {0}",
            StyleUtils.GetResolvedBorderStyle(calculator, StyleUtils.Role.UltraCalculatorEditArea, UIElementBorderStyle.Inset, UIElementBorderStyle.Solid));
        Console.WriteLine("UltraCalculatorButtonNumeric button style: {0}",
            StyleUtils.GetResolvedButtonStyle(calculator, StyleUtils.Role.UltraCalculatorButtonNumeric, UIElementButtonStyle.Flat, UIElementButtonStyle.Button3D));
        // Under ControlThenStyle the control value Inset counts as set, because it is neither null
        // nor Default. It wins over the style's Solid, so Inset is printed.
        Console.WriteLine("UltraTextEditor border style, the control's own first: {0}",
            StyleUtils.GetResolvedBorderStyle(textBox, StyleUtils.Role.UltraTextEditor, UIElementBorderStyle.Inset, UIElementBorderStyle.None));

        // The arguments are the control value, the default and the fallback. Color.Empty equals
        // the default, so the control counts as unset and the style's Magenta is resolved and
        // cached.
        StyleUtils.CachePropertyValue(textBox, StyleUtils.CachedProperty.ImageTransparentColor, Color.Empty, Color.Empty, Color.Black);
        object transparentColor;
        // This only reads back the value cached one line above. Without that call nothing would be
        // cached, and transparentColor would stay null.
        StyleUtils.GetCachedPropertyVal(textBox, StyleUtils.CachedProperty.ImageTransparentColor, out transparentColor);
        AppStyleProperty property = StyleUtils.GetCustomProperties(StyleUtils.ComponentType.UltraTextEditor)[0];
        Console.WriteLine("UltraTextEditor {0}: {1} ({2})", property.Name, transparentColor, property.Description);

        AppearanceData appearance = new AppearanceData();
        AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
        // Normal is the only state asked for, so Ivory and Navy are copied and both flags are
        // cleared. A flag left set would mean the role gave no colour for it.
        StyleUtils.ResolveAppearance(StyleUtils.GetRole(calculator, StyleUtils.Role.UltraCalculatorEditArea), RoleState.Normal, ref appearance, ref flags);
        Console.WriteLine("UltraCalculatorEditArea appearance: back {0}, fore {1}", appearance.BackColor, appearance.ForeColor);

        Console.WriteLine("UltraTextEditor hot-tracked: {0}", StyleUtils.IsHottracking(textBox));
    }
}
