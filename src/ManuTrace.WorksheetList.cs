/*
 * Loads the worksheet grid and keeps each row's favorite flag in step with the SheetFavorite table
 * for the current user. The three loaders (uncompleted, favorites, completed) each build a query
 * with the same column list and refill the shared dtWorksheet table through
 * SqlHelper.ExecuteFillDataTable. Each fill runs between BeginUpdate and EndUpdate with a wait
 * cursor. Every query derives IsFav from SheetFavorite rows with class 1 for the user. The add and
 * remove handlers write that table and then set IsFav on the focused row, so the grid matches
 * without a reload. The permission check closes the form when browsing is not licensed.
 */
#region Using Directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
#endregion

namespace ManuManage
{
    internal partial class ManuTrace : XtraForm
    {
        #region 收藏操作
        
        //收藏
        private void bbiAddFavitor_ItemClick(object sender, ItemClickEventArgs e)
        {
            string wsno = gvWorksheet.GetRowCellValue(gvWorksheet.FocusedRowHandle, "WsNo").ToString().Trim();
            // Class 1 marks a worksheet favorite, the same class that every IsFav subquery in this
            // file checks. The user id is formatted into the text and the sheet number is passed
            // as the @SfNo parameter.
            string sql = string.Format("INSERT SheetFavorite (UID,SfClass,SfNo) VALUES ({0},{1},@SfNo)", PMModules.Censor.UserId, 1);
            try
            {
                SqlHelper.ExecuteNonQuery(PMModules.DbConnectionString, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@SfNo", wsno) });
                // IsFav is set only after the insert succeeds, and RefreshRow redraws the row so
                // its indicator changes without reloading the list. If the insert throws, the row
                // is left unchanged and the error text is shown.
                gvWorksheet.SetRowCellValue(gvWorksheet.FocusedRowHandle, "IsFav", true);
                gvWorksheet.RefreshRow(gvWorksheet.FocusedRowHandle);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //取消收藏
        private void bbiRemoveFavitor_ItemClick(object sender, ItemClickEventArgs e)
        {
            string wsno = gvWorksheet.GetRowCellValue(gvWorksheet.FocusedRowHandle, "WsNo").ToString().Trim();
            // The delete uses the same key as the insert (class 1, this user, this sheet number),
            // so it removes only the entry that the add handler creates.
            string sql = string.Format("DELETE SheetFavorite WHERE SfClass=1 AND UID={0} AND SfNo=@SfNo", PMModules.Censor.UserId);
            try
            {
                SqlHelper.ExecuteNonQuery(PMModules.DbConnectionString, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@SfNo", wsno) });
                // IsFav is cleared only when the delete did not throw. A delete that matched no
                // row still clears the flag.
                gvWorksheet.SetRowCellValue(gvWorksheet.FocusedRowHandle, "IsFav", false);
                gvWorksheet.RefreshRow(gvWorksheet.FocusedRowHandle);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        //未依进度加载
        private void bbiUncompleted_ItemClick(object sender, ItemClickEventArgs e)
        {
            // IsDelay is shown only for this list. Here the query sets it to 1 when GETDATE() is
            // later than Duedate. The favorite and completed loaders return a constant 0 and hide
            // the column.
            gvWorksheet.Columns["IsDelay"].Visible = true;
            // Example: a sheet due yesterday gets IsDelay 1 and one due tomorrow gets 0. Rows are
            // ordered by Duedate, so the earliest due sheets come first.
            string sqlWorksheet = string.Format("SELECT WsNo,OrderDate,ClientNo,RTRIM(ProductNo) ProductNo,RTRIM(ProductName) ProductName,IsReport,Duedate,Qty,Theta,Phi,Width,Height,Length,OtherAngle,OtherSize,Status,CASE WHEN EXISTS(SELECT SfNo FROM SheetFavorite WHERE SfClass=1 AND UID={0} AND SfNo=vuc.WsNo) THEN 1 ELSE 0 END IsFav,CASE WHEN GETDATE()>Duedate THEN 1 ELSE 0 END IsDelay FROM vw_WSUncompleted vuc ORDER BY Duedate", PMModules.Censor.UserId); 
            try
            {
                Cursor = Cursors.WaitCursor;
                // BeginUpdate suspends grid updates while dtWorksheet is refilled. The finally
                // block always calls EndUpdate and restores the cursor, even when the query fails.
                gvWorksheet.BeginUpdate();
                // No parameters are passed because the only variable value, the user id, is
                // already formatted into the query text.
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtWorksheet, CommandType.Text, sqlWorksheet, null);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                gvWorksheet.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        //收藏加载
        private void bbiFavorite_ItemClick(object sender, ItemClickEventArgs e)
        {
            string wsNos = string.Empty;
            string sqlWorksheet = string.Empty;
            List<SqlParameter> wsParams = new List<SqlParameter>();
            // The dialog receives category 1 and the user id before it is shown. The using block
            // disposes it once the selected sheet numbers have been read and the query text built.
            using (SheetFavorite sf = new SheetFavorite())
            {
                sf.SheetCategory = 1;
                sf.UserId = PMModules.Censor.UserId;
                if (sf.ShowDialog(this) == DialogResult.OK)
                {
                    gvWorksheet.Columns["IsDelay"].Visible = false;
                    // Each selected sheet gets its own numbered parameter, named from the current
                    // list count. Three sheets produce @WsNo0, @WsNo1 and @WsNo2, so no two names
                    // repeat.
                    foreach (string wsno in sf.SelectSheets)
                    {
                        string paramName = "@WsNo" + wsParams.Count;
                        wsNos += "," + paramName;
                        wsParams.Add(new SqlParameter(paramName, wsno));
                    }
                    // With no sheet selected the list stays as it is; otherwise this drops the leading comma, so
                    // ",@WsNo0,@WsNo1" becomes "@WsNo0,@WsNo1" for the IN list.
                    if (wsNos.Length == 0) return;
                    wsNos = wsNos.Substring(1);
                    // Joins ClientOrder to get the order date and client, and keeps only rows
                    // whose order has IsAudit=1. Because of that, a selected favorite on an
                    // unaudited order does not appear.
                    sqlWorksheet = string.Format("SELECT ws.WsNo,co.OrderDate,co.ClientNo,RTRIM(ws.ProductNo) ProductNo,RTRIM(ws.ProductName) ProductName,ws.IsReport,ws.Duedate,ws.Qty,ws.Theta,ws.Phi,ws.Width,ws.Height,ws.Length,ws.OtherAngle,ws.OtherSize,ws.Status,CASE WHEN EXISTS(SELECT SfNo FROM SheetFavorite WHERE SfClass=1 AND UID={0} AND SfNo=ws.WsNo) THEN 1 ELSE 0 END IsFav,0 IsDelay FROM ClientOrder co, Worksheet ws WHERE co.OrderNo=ws.OrderNo AND co.IsAudit=1 AND ws.WsNo IN ({1}) ORDER BY ws.Duedate", PMModules.Censor.UserId, wsNos);
                }
            }
            // sqlWorksheet stays empty when the dialog is cancelled, so the grid keeps its
            // previous rows. The query runs only after the dialog has been disposed.
            if (sqlWorksheet.Length > 0)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    gvWorksheet.BeginUpdate();
                    SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtWorksheet, CommandType.Text, sqlWorksheet, wsParams.ToArray());
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    gvWorksheet.EndUpdate();
                    Cursor = Cursors.Default;
                }
            }
        }

        //按已完成进度加载
        private void bbiCompleted_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is prefilled from csc, so the last accepted criteria reappear each time
            // it opens.
            ManuTraceFind mtf = new ManuTraceFind();
            mtf.deOrderBegin.EditValue = csc.OrderBegin;
            mtf.deOrderEnd.EditValue = csc.OrderEnd;
            mtf.deDeliveryBegin.EditValue = csc.DeliveryBegin;
            mtf.deDeliveryEnd.EditValue = csc.DeliveryEnd;
            mtf.txtClientNo.Text = csc.ClientNo;
            mtf.txtProductName.Text = csc.ProductName;
            if (mtf.ShowDialog(this) == DialogResult.OK)
            {
                gvWorksheet.Columns["IsDelay"].Visible = false;
                // Criteria are copied back into csc only on OK. Cancel leaves both csc and the
                // grid as they were.
                csc.OrderBegin = mtf.deOrderBegin.EditValue;
                csc.OrderEnd = mtf.deOrderEnd.EditValue;
                csc.DeliveryBegin = mtf.deDeliveryBegin.EditValue;
                csc.DeliveryEnd = mtf.deDeliveryEnd.EditValue;
                csc.ClientNo = mtf.txtClientNo.Text;
                csc.ProductName = mtf.txtProductName.Text;
                // Starting with "1=1" lets every optional filter be appended with AND. With no
                // criteria, every row of vw_WSCompleted is returned. Example: with only OrderBegin
                // and ClientNo "A1" set, the result is "1=1 AND OrderDate>=@OrderBegin AND
                // ClientNo LIKE @ClientNo + '%'" with two parameters.
                string whereCondition = "1=1";
                List<SqlParameter> whereParams = new List<SqlParameter>();
                // A null date EditValue skips that bound, so each range may be open at either end.
                if (csc.OrderBegin != null)
                {
                    whereCondition += " AND OrderDate>=@OrderBegin";
                    whereParams.Add(new SqlParameter("@OrderBegin", csc.OrderBegin));
                }
                if (csc.OrderEnd != null)
                {
                    whereCondition += " AND OrderDate<=@OrderEnd";
                    whereParams.Add(new SqlParameter("@OrderEnd", csc.OrderEnd));
                }
                if (csc.DeliveryBegin != null)
                {
                    whereCondition += " AND DueDate>=@DeliveryBegin";
                    whereParams.Add(new SqlParameter("@DeliveryBegin", csc.DeliveryBegin));
                }
                if (csc.DeliveryEnd != null)
                {
                    whereCondition += " AND DueDate<=@DeliveryEnd";
                    whereParams.Add(new SqlParameter("@DeliveryEnd", csc.DeliveryEnd));
                }
                // The text filters match by prefix: "A1" matches "A100". An empty box adds no
                // condition.
                if (csc.ClientNo.Length > 0)
                {
                    whereCondition += " AND ClientNo LIKE @ClientNo + '%'";
                    whereParams.Add(new SqlParameter("@ClientNo", csc.ClientNo));
                }
                if (csc.ProductName.Length > 0)
                {
                    whereCondition += " AND ProductName LIKE @ProductName + '%'";
                    whereParams.Add(new SqlParameter("@ProductName", csc.ProductName));
                }

                string sqlWorksheet = string.Format("SELECT WsNo,OrderDate,ClientNo,RTRIM(ProductNo) ProductNo,RTRIM(ProductName) ProductName,IsReport,Duedate,Qty,Theta,Phi,Width,Height,Length,OtherAngle,OtherSize,Status,CASE WHEN EXISTS(SELECT SfNo FROM SheetFavorite WHERE SfClass=1 AND UID={0} AND SfNo=vuc.WsNo) THEN 1 ELSE 0 END IsFav,0 IsDelay FROM vw_WSCompleted vuc WHERE {1} ORDER BY Duedate", PMModules.Censor.UserId, whereCondition); 
                
                try
                {
                    Cursor = Cursors.WaitCursor;
                    gvWorksheet.BeginUpdate();
                    SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtWorksheet, CommandType.Text, sqlWorksheet, whereParams.ToArray());
                    // These tables are cleared only on this path, and only after the fill
                    // succeeded, because an SqlException jumps past these lines.
                    dtManuSchedule.Clear();
                    dtManuDisplace.Clear();
                    dtProductQc.Clear();
                    dtProductIn.Clear();
                    dtProductOut.Clear();
                    dtManuPlan.Clear();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    gvWorksheet.EndUpdate();
                    Cursor = Cursors.Default;
                }
            }
        }

        #region Utility

        //判断加载权限
        private void ProcessPopedom()
        {
            // The result is kept in allowBrowse. Without browse permission the form closes itself.
            allowBrowse = PMModules.Censor.License(ModuleIdEnum.ManuTrace, ModulePopedomEnum.AllowBrowse);
            if (!allowBrowse)
                Close();
        }

        //释放资源
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true, then the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
