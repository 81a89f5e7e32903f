using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    ///  The component role of one control of the library, with its roles in Role order.
    /// </summary>
    internal class WinEditorsControlRole : ComponentRole
    {
        private StyleUtils.ComponentType componentType;

        internal WinEditorsControlRole(StyleUtils.ComponentType componentType)
            : base(StyleUtils.GetComponentName(componentType), StyleUtils.GetSortedRoleNamesForCaching())
        {
            this.componentType = componentType;
        }

        internal StyleUtils.ComponentType ComponentType
        {
            get { return this.componentType; }
        }
    }
}
