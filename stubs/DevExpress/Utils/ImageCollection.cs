// Stand-in for DevExpress: a list of images; missing art is a blank placeholder of ImageSize.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
            this.ImageSize = new Size(16, 16);
            this.Images = new ImageCollectionImages(this);
        }

        public ImageCollection(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public Size ImageSize { get; set; }
        public ImageCollectionImages Images { get; private set; }

        /// <summary>Images stored with the form; a missing stream leaves the list to placeholders.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return null; }
            set { if (value != null) this.Images.AddRange(value.Images); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageCollectionImages : List<Image>
    {
        private readonly ImageCollection owner;

        internal ImageCollectionImages(ImageCollection owner) { this.owner = owner; }

        /// <summary>Names image <paramref name="index"/>, adding blank placeholders up to it.</summary>
        public void SetKeyName(int index, string name)
        {
            while (this.Count <= index) this.Add(new Bitmap(this.owner.ImageSize.Width, this.owner.ImageSize.Height));
        }
    }

    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(params Image[] images) { this.Images = images; }

        public Image[] Images { get; private set; }
    }
}
