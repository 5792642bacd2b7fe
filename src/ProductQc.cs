/*
 * An MDI form for product quality checks; only name and caption are set.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 生产品检
    /// </summary>
    public class ProductQc : XtraForm
    {
        public ProductQc()
        {
            this.Name = "ProductQc";
            this.Text = "生产品检";
        }
    }
}
