/*
 * Production-route form; the constructor sets only its name and caption.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 生产路线
    /// </summary>
    public class ManuRoute : XtraForm
    {
        public ManuRoute()
        {
            this.Name = "ManuRoute";
            this.Text = "生产路线";
        }
    }
}
