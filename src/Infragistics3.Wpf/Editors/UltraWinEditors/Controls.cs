/*
 * Gives each editor control its own component role. Each override builds a WinEditorsControlRole
 * for the control's ComponentType. That role takes its name from GetComponentName, which is the
 * key for StyleManager's ResolutionOrders and Properties. Its role names are the Role enum names
 * in order, which GetRole(index) uses. UltraControlBase calls CreateComponentRole the first time
 * ComponentRole is read and keeps the result, so each control instance resolves styles through
 * that one role and its value cache.
 */
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
    // The library's controls, each drawing with the component role of its own ComponentType.
    public class UltraCheckEditor : UltraControlBase
    {
        /// <summary>
        /// Passing a different ComponentType here would make the control read that component's
        /// resolution order and custom properties instead of its own.
        /// </summary>
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraCheckEditor);
        }
    }

    public class UltraColorPicker : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraColorPicker);
        }
    }

    public class UltraComboEditor : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraComboEditor);
        }
    }

    public class UltraCurrencyEditor : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraCurrencyEditor);
        }
    }

    public class UltraDateTimeEditor : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraDateTimeEditor);
        }
    }

    public class UltraFontNameEditor : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraFontNameEditor);
        }
    }

    public class UltraNumericEditor : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraNumericEditor);
        }
    }

    public class UltraOptionSet : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraOptionSet);
        }
    }

    /// <summary>
    /// The tests expect this component to support Appearance and ImageConstraint, and to have
    /// exactly one custom property, ImageTransparentColor.
    /// </summary>
    public class UltraPictureBox : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraPictureBox);
        }
    }

    /// <summary>
    /// The program and the tests store their "UltraTextEditor" order and properties under the name
    /// this ComponentType yields. Changing the type passed here would separate the control from
    /// those entries.
    /// </summary>
    public class UltraTextEditor : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraTextEditor);
        }
    }

    /// <summary>
    /// The test ComponentInfo expects this ComponentType to have index 11 and TimeZoneEditor as its
    /// editor type.
    /// </summary>
    public class UltraTimeZoneEditor : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraTimeZoneEditor);
        }
    }
}
