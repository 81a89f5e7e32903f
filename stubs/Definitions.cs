// A stand-in for the Infragistics.Win.AppStyling.Definitions types that the library calls.
using System;

namespace Infragistics.Win.AppStyling.Definitions
{
    public class UIRoleDefinition
    {
        private readonly string name;
        private readonly string baseRoleName;
        private readonly RoleState states;
        private readonly SupportedRoleProperties supportedProperties;

        public UIRoleDefinition(string name, string baseRoleName, RoleState states, SupportedRoleProperties supportedProperties)
        {
            this.name = name;
            this.baseRoleName = baseRoleName;
            this.states = states;
            this.supportedProperties = supportedProperties;
        }

        public string Name { get { return this.name; } }
        public string BaseRoleName { get { return this.baseRoleName; } }
        public RoleState States { get { return this.states; } }
        public SupportedRoleProperties SupportedProperties { get { return this.supportedProperties; } }
    }

    [Flags]
    public enum SupportedRoleProperties { Style = 1, Appearance = 2, StyleAndAppearance = Style | Appearance }

    [Flags]
    public enum SupportedComponentProperties { Style = 1, Appearance = 2, StyleAndAppearance = Style | Appearance, ImageConstraint = 4 }
}
