// Stand-in for DevExpress: skins reduced to one plain skin with blank placeholder images and system colours.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    public class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public Skin() { this.Colors = new SkinColors(); }

        public SkinColors Colors { get; private set; }

        public SkinElement this[string name]
        {
            get
            {
                SkinElement e;
                if (!this.elements.TryGetValue(name, out e)) this.elements[name] = e = new SkinElement();
                return e;
            }
        }
    }

    public class SkinElement
    {
        public SkinElement() { this.Image = new SkinImage(); }

        public SkinImage Image { get; private set; }
    }

    public class SkinImage
    {
        private Image image;

        /// <summary>A blank placeholder image.</summary>
        public Image Image
        {
            get
            {
                if (this.image == null)
                {
                    Bitmap bmp = new Bitmap(64, 64);
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(SystemColors.AppWorkspace);
                    this.image = bmp;
                }
                return this.image;
            }
        }
    }

    public class SkinColors
    {
        public Color this[string name]
        {
            get { return name == CommonColors.DisabledControl ? SystemColors.Control : SystemColors.Window; }
        }
    }

    public static class CommonColors
    {
        public const string DisabledControl = "DisabledControl";
    }

    public static class CommonSkins
    {
        private static readonly Skin skin = new Skin();

        /// <summary>
        /// Ignores lookAndFeel and returns one shared skin, whereas DevExpress returns the skin
        /// named by the look and feel.
        /// </summary>
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return skin; }
    }

    public static class PrintingSkins
    {
        public const string SkinBackgroundPreview = "BackgroundPreview";
        private static readonly Skin skin = new Skin();

        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return skin; }
    }

    public static class SkinManager
    {
        /// <summary>
        /// Empty in this stub; in DevExpress this turns on skinned title bars and borders for
        /// XtraForm windows.
        /// </summary>
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
        public static void EnableFormSkinsIfNotVista() { }
    }
}
