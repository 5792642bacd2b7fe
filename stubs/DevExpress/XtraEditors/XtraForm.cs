// Stand-in for DevExpress: the form base, a plain Form.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            this.Appearance = new AppearanceObject();
            this.LookAndFeel = new UserLookAndFeel();
            // Of Appearance, only the font reaches this form, and LookAndFeel is never applied;
            // DevExpress skins the form through LookAndFeel.
            this.Appearance.Changed += delegate { if (this.Appearance.Options.UseFont) this.Font = this.Appearance.Font; };
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public Image BackgroundImageStore
        {
            get { return this.BackgroundImage; }
            set { this.BackgroundImage = value; }
        }

        public ImageLayout BackgroundImageLayoutStore
        {
            get { return this.BackgroundImageLayout; }
            set { this.BackgroundImageLayout = value; }
        }
    }
}
