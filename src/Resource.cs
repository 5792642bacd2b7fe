/*
 * Supplies the images and the icon the forms use. Each property builds a new blank 16×16 bitmap on
 * every read instead of returning a shared instance.
 */
using System.Drawing;

namespace ManuManage
{
    /// <summary>
    /// 程序图片资源（空白占位图）
    /// </summary>
    internal static class Resource
    {
        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Subwindow turns a fresh blank bitmap into an icon handle with GetHicon and wraps it with
        /// Icon.FromHandle, again on every read.
        /// </summary>
        internal static Icon Subwindow { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }
        /// <summary>
        /// Every image property calls Blank, so two reads never return the same object, and each
        /// caller gets its own bitmap.
        /// </summary>
        internal static Image Exit { get { return Blank(); } }
        internal static Image Exit16 { get { return Blank(); } }
        internal static Image Append { get { return Blank(); } }
        internal static Image Remove { get { return Blank(); } }
        internal static Image ticket { get { return Blank(); } }
        internal static Image Save16 { get { return Blank(); } }
        internal static Image Print16 { get { return Blank(); } }
        internal static Image Calendar { get { return Blank(); } }
        internal static Image Redo16 { get { return Blank(); } }
        internal static Image Undo16 { get { return Blank(); } }
        internal static Image Find16 { get { return Blank(); } }
        internal static Image New16 { get { return Blank(); } }
        internal static Image Change16 { get { return Blank(); } }
        internal static Image Delete16 { get { return Blank(); } }
        internal static Image Confirm { get { return Blank(); } }
        internal static Image Cancel { get { return Blank(); } }
    }
}
