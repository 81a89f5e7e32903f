using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    // The calculator's controls, each drawing with the component role of its own ComponentType.
    public class UltraCalculatorDropDown : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraCalculatorDropDown);
        }
    }

    public class UltraCalculator : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraCalculator);
        }
    }

    public class CalcDropDownHost : UltraControlBase
    {
        protected override ComponentRole CreateComponentRole()
        {
            // The host uses the UltraCalculatorDropDownHost type, for which GetComponentEditorType
            // gives null.
            return new WinEditorsControlRole(StyleUtils.ComponentType.UltraCalculatorDropDownHost);
        }
    }

    // The editor of the calculator drop-down.
    public class CalcDropDownEditor { }
}
