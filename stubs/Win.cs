// A stand-in for the Infragistics.Win types that the library calls: only those members, written from their callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
    public abstract class UltraControlBase : Control
    {
        private ComponentRole componentRole;

        protected abstract ComponentRole CreateComponentRole();

        public ComponentRole ComponentRole
        {
            get
            {
                if (this.componentRole == null)
                    this.componentRole = this.CreateComponentRole();

                return this.componentRole;
            }
        }
    }

    public enum UIElementBorderStyle { Default, None, Solid, Dashed, Inset, Raised, Rounded1 }

    public enum UIElementButtonStyle { Default, Flat, Button3D, Office2003, Excel2007, Office2010 }

    // Color.Empty is "not set".
    public struct AppearanceData
    {
        public Color BackColor;
        public Color ForeColor;
    }

    [Flags]
    public enum AppearancePropFlags { BackColor = 1, ForeColor = 2 }

    public class ValueConstraint { }

    // The editors, named by the library only through typeof.
    public class CheckEditor { }
    public class ColorPickerEditor { }
    public class EditorWithCombo { }
    public class EditorWithMask { }
    public class DateTimeEditor { }
    public class FontNameEditor { }
    public class OptionSetEditor { }
    public class EmbeddableImageRenderer { }
    public class EditorWithText { }
    public class TimeZoneEditor { }
}
