/*
 * Supplies Simplified Chinese text for DevExpress WinForms controls by subclassing four of the
 * library's localizer classes: editors, vertical grid, data grid and print preview. Each subclass
 * overrides GetLocalizedString with a switch over that library's string-ID enum. It returns a
 * fixed literal for the IDs it lists and passes every other ID to the base implementation, so
 * anything not listed keeps the library's built-in text. The classes share no state and never call
 * one another. Each takes effect only once the program installs an instance as the active
 * localizer of its own DevExpress library, and installing one leaves the other three libraries
 * untouched.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Localization;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraPrinting.Localization;

namespace ManuManage.LocalizationCHS
{
    #region //DevExpress控件中英文

    #region //XtraEditors
    /// <summary>
    /// Localizer for the XtraEditors controls (text edits, check edits, date edits, color pickers,
    /// XtraMessageBox buttons); it keeps no fields, so one instance can serve every lookup.
    /// </summary>
    public class DevExpressXtraEditorsLocalizationCHS : DevExpress.XtraEditors.Controls.Localizer
    {
        /// <summary>
        /// Result comes from a single switch: a matching case returns its literal at once, and an
        /// unmatched ID breaks out to the base call at the end, so the method never returns null on
        /// its own account.
        /// </summary>
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                // StringId.None is answered with an explicit empty string rather than whatever the
                // base class would give, so callers asking for None always receive "".
                case StringId.None:
                    return "";
                case StringId.CaptionError:
                    return "错误";
                case StringId.InvalidValueText:
                    return "无效输入值";
                // The three check-box states get separate captions; a checked, unchecked or
                // indeterminate editor each shows a different word.
                case StringId.CheckChecked:
                    return "已选";
                case StringId.CheckUnchecked:
                    return "未选";
                case StringId.CheckIndeterminate:
                    return "未确定";
                case StringId.DateEditToday:
                    return "今天";
                case StringId.DateEditClear:
                    return "清除";
                case StringId.OK:
                    return "确定";
                case StringId.Cancel:
                    return "取消";
                // In WinForms menu text the character after an ampersand becomes the mnemonic, so
                // "(&U)" underlines U and lets Alt+U pick the item; keep one ampersand per caption
                // or two items can share a key.
                case StringId.TextEditMenuUndo:
                    return "撤消(&U)";
                case StringId.TextEditMenuCut:
                    return "剪切(&T)";
                case StringId.TextEditMenuCopy:
                    return "复制(&C)";
                case StringId.TextEditMenuPaste:
                    return "粘贴(&P)";
                case StringId.TextEditMenuDelete:
                    return "删除(&D)";
                case StringId.TextEditMenuSelectAll:
                    return "全选(&A)";
                // Message-box button captions are separate IDs from the plain OK and Cancel above,
                // so changing one pair does not change the other.
                case StringId.XtraMessageBoxOkButtonText:
                    return "确定";
                case StringId.XtraMessageBoxCancelButtonText:
                    return "取消";
                case StringId.XtraMessageBoxYesButtonText:
                    return "是";
                case StringId.XtraMessageBoxNoButtonText:
                    return "否";
                case StringId.XtraMessageBoxAbortButtonText:
                    return "终止";
                case StringId.XtraMessageBoxRetryButtonText:
                    return "重试";
                case StringId.XtraMessageBoxIgnoreButtonText:
                    return "忽略";
                // This ID takes one string holding many captions separated by '|'; here there are
                // 16 segments. The segments are read by position, so adding, dropping or
                // reordering one shifts the caption shown for every later entry.
                case StringId.FilterOutlookDateText:
                    return "所有|空值|筛选指定日期:|过了今年|今年晚些时候|本月晚些时候|下周|本周晚些时候|明日|今日|昨日|本周早些时候|上周|本月早些时候|早些时候这一年|今年前";

                // The three color-picker tab titles; each tab reads its own ID, so they can be
                // changed independently.
                case StringId.ColorTabCustom:
                    return "自定义";
                case StringId.ColorTabSystem:
                    return "系统";
                case StringId.ColorTabWeb:
                    return "网页";
                // Unlisted IDs leave the switch here instead of returning, which hands them to the
                // base lookup below.
                default:
                    break;
            }
            // Fallback for every ID not matched above: the base Localizer supplies the library's
            // default text, so new or unlisted IDs still get a caption.
            return base.GetLocalizedString(id);
        }
    }
    #endregion

    #region
    /// <summary>
    /// 定义新的 vGrid 控件多语言类。
    /// </summary>
    public class DevExpressXtraVerticalGridLocalizationCHS : VGridLocalizer
    {
        /// <summary>
        /// Only one vertical-grid ID is overridden; every other VGridStringId goes straight to the
        /// base implementation.
        /// </summary>
        public override string GetLocalizedString(VGridStringId id)
        {
            switch (id)
            {
                // Text shown when a row value fails validation; the same literal is used for the
                // data grid's ColumnViewExceptionMessage below.
                case VGridStringId.InvalidRecordExceptionText:
                    return "是否纠正？";
                default:
                    break;
            }
            return base.GetLocalizedString(id);
        }
    }
    #endregion

    #region
    /// <summary>
    /// 定义新的 xtraGrid 控件多语言类。
    /// 汉化 自动筛选 中的操作符。
    /// 汉化 左下角 Total 
    /// </summary>
    public class DevExpressXtraGridLocalizationCHS : GridLocalizer
    {
        /// <summary>
        /// Data-grid localizer; like the others it returns literals for listed IDs and uses the
        /// base lookup for the rest.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                // Shares its literal with the vertical grid's InvalidRecordExceptionText, so
                // changing one without the other makes the two grids word the prompt differently.
                case GridStringId.ColumnViewExceptionMessage:
                    return "是否纠正？";
                // The {0} placeholder is filled with a value by the library through composite
                // formatting; removing it drops that value from the message, and a stray brace
                // would make formatting throw FormatException.
                case GridStringId.FileIsNotFoundError:
                    return "文件 {0} 没找到!";

                case GridStringId.CustomizationCaption:
                    return "字段隐藏窗口";

                // A case that returns English still overrides the base for that ID, so the caption
                // is whatever is written here, not the library default.
                case GridStringId.CustomizationBands:
                    return "Bands";
                case GridStringId.CustomizationColumns:
                    return "Columns";

                case GridStringId.CustomFilterDialogCaption:
                    return "条件为：";
                case GridStringId.CustomFilterDialogOkButton:
                    // The "(&O)" mnemonic is also used by CustomFilterDialogRadioOr in the same
                    // dialog, so Alt+O is shared between the OK button and the Or option.
                    return "确定(&O)";
                case GridStringId.CustomFilterDialogCancelButton:
                    return "取消";
                case GridStringId.CustomFilterDialog2FieldCheck:
                    return "Field";

                // Each condition caption joins a Chinese word with the operator symbol, so users
                // see both; the symbol is display text only and does not set the operator used.
                case GridStringId.CustomFilterDialogConditionEQU:
                    return "等于=";
                case GridStringId.CustomFilterDialogConditionNEQ:
                    return "不等于<>";
                case GridStringId.CustomFilterDialogConditionGT:
                    return "大于>";
                case GridStringId.CustomFilterDialogConditionGTE:
                    return "大于或等于>=";
                case GridStringId.CustomFilterDialogConditionLT:
                    return "小于<";
                case GridStringId.CustomFilterDialogConditionLTE:
                    return "小于或等于<=";
                case GridStringId.CustomFilterDialogConditionLike:
                    return "包含";
                case GridStringId.CustomFilterDialogConditionNotLike:
                    return "不包含";
                case GridStringId.CustomFilterDialogConditionBlanks:
                    return "空值";
                case GridStringId.CustomFilterDialogConditionNonBlanks:
                    return "非空值";
                case GridStringId.CustomFilterDialogEmptyOperator:
                    return "选择操作符";

                case GridStringId.CustomFilterDialogEmptyValue:
                    return "输入一个值";

                case GridStringId.CustomFilterDialogRadioAnd:
                    return "和(&A)";
                case GridStringId.CustomFilterDialogRadioOr:
                    return "或者(&O)";

                case GridStringId.CustomFilterDialogFormCaption:
                    return "自定义筛选条件";

                case GridStringId.MenuColumnGroupBox:
                    return "分组区";
                case GridStringId.MenuColumnSortAscending:
                    return "升序排序";
                case GridStringId.MenuColumnSortDescending:
                    return "降序排序";
                case GridStringId.MenuColumnGroup:
                    return "进行分组";
                case GridStringId.MenuColumnUnGroup:
                    return "取消分组";
                case GridStringId.MenuColumnColumnCustomization:
                    return "显示/隐藏字段";
                case GridStringId.GridGroupPanelText:
                    return "拖动列标题到这进行分组";
                case GridStringId.GridNewRowText:
                    return "新增资料";
                case GridStringId.MenuColumnFilter:
                    return "筛选";
                case GridStringId.MenuColumnClearFilter:
                    return "清除筛选条件";
                case GridStringId.MenuColumnBestFit:
                    return "自动宽度";
                case GridStringId.MenuColumnBestFitAllColumns:
                    return "自动宽度(全部)";
                case GridStringId.MenuFooterSum:
                    return "求和";
                // Custom numeric format: "#.##" keeps up to two decimals and drops zeros, so
                // 12.345 shows "求和=12.35", 7 shows "求和=7", and 0 shows "求和=" with no digits
                // because every position is optional.
                case GridStringId.MenuFooterSumFormat:
                    return "求和={0:#.##}";
                case GridStringId.MenuFooterMin:
                    return "最小";
                // Min and max use a bare {0}, so the value is printed with its default formatting,
                // unlike the sum and average formats.
                case GridStringId.MenuFooterMinFormat:
                    return "最小值={0}";
                case GridStringId.MenuFooterMax:
                    return "最大值";
                case GridStringId.MenuFooterMaxFormat:
                    return "最大值={0}";
                case GridStringId.MenuFooterCount:
                    return "列数";
                // The count format is only the placeholder, so a count of 42 shows as "42" with no
                // label, while the menu caption above still names the item.
                case GridStringId.MenuFooterCountFormat:
                    return "{0}";
                case GridStringId.MenuFooterAverage:
                    return "平均值";
                // Same "#.##" pattern as the sum: an average of 3.456 shows "平均值=3.46", and 0.5
                // shows "平均值=.5" since the digit before the point is optional.
                case GridStringId.MenuFooterAverageFormat:
                    return "平均值={0:#.##}";
                case GridStringId.MenuFooterNone:
                    return "没有";
                case GridStringId.MenuGroupPanelFullExpand:
                    return "展开全部分组";
                case GridStringId.MenuGroupPanelFullCollapse:
                    return "收缩全部分组";
                case GridStringId.MenuGroupPanelClearGrouping:
                    return "取消所有分组";

                // Entries of the column filter drop-down; the parentheses are part of the returned
                // text.
                case GridStringId.PopupFilterAll:
                    return "(所有)";
                case GridStringId.PopupFilterBlanks:
                    return "(空值)";
                case GridStringId.PopupFilterNonBlanks:
                    return "(非空值)";
                case GridStringId.PopupFilterCustom:
                    return "(自定义)";


            }
            // This switch has no default branch, but any unmatched ID still leaves the switch and
            // reaches this base call, same as in the other classes.
            return base.GetLocalizedString(id);
        }
    }
    #endregion

    #region //DevExpressXtraPreviewLocalizationCHS
    /// <summary>
    /// Print-preview localizer from XtraPrinting, covering dialogs, menus, export and save-file
    /// dialogs, toolbar hints and watermark settings.
    /// </summary>
    public class DevExpressXtraPreviewLocalizationCHS : PreviewLocalizer
    {
        public override string GetLocalizedString(PreviewStringId id)
        {
            // The #region lines inside this switch are editor directives only; they do not group
            // cases or change which case matches.
            switch (id)
            {
                case PreviewStringId.Button_Apply:
                    return "应用";
                case PreviewStringId.Button_Cancel:
                    return "取消";
                case PreviewStringId.Button_Help:
                    return "帮助";
                case PreviewStringId.Button_Ok:
                    return "确定";
                // This ID returns a short English word; as with every case, it replaces the base
                // text for this ID only.
                case PreviewStringId.ConsumerInfoException_DataIsIllegal:
                    return "From";
                case PreviewStringId.PageSetup_BottomMargin:
                    return "下边界";
                case PreviewStringId.Unit_In:
                    return "英寸";
                case PreviewStringId.PageSetup_LeftMargin:
                    return "左边界";
                case PreviewStringId.Unit_MM:
                    return "毫米";
                case PreviewStringId.PageSetup_RightMargin:
                    return "右边界";
                case PreviewStringId.PageSetup_TopMargin:
                    return "上边界";
                case PreviewStringId.ColorEditor_nullText:
                    return "颜色(&C)...";
                case PreviewStringId.Menu_File_PageBackground:
                    return "背景(&B)";
                // ExportDialog_* and the later SaveFileDialog_* entries are distinct IDs, so a
                // file-type caption changed in one group keeps its old text in the other.
                case PreviewStringId.ExportDialog_CSVFiles:
                    return "CSV文件";
                case PreviewStringId.Menu_File_Exit:
                    return "退出(&X)";
                case PreviewStringId.Menu_File_Export:
                    return "导出(&E)";
                case PreviewStringId.Menu_File:
                    return "文件(&F)";
                case PreviewStringId.ExportDialog_ImageFiles:
                    return "图片文件";
                case PreviewStringId.ExportDialog_HtmlFiles:
                    return "HTML文件";
                case PreviewStringId.ExportDialog_MhtFiles:
                    return "MHT文件";
                case PreviewStringId.Menu_File_PageSetup:
                    return "页面设置(&U)";
                case PreviewStringId.ExportDialog_PdfFiles:
                    return "PDF文件";
                case PreviewStringId.Menu_File_Print:
                    return "打印(&P)...";
                case PreviewStringId.Menu_File_QuickPrint:
                    return "直接打印(&R)";
                case PreviewStringId.ExportDialog_RtfFiles:
                    return "RTF文件";
                case PreviewStringId.Menu_File_Send:
                    return "发送(&D)";
                case PreviewStringId.ExportDialog_TxtFiles:
                    return "TXT文件";
                case PreviewStringId.Menu_View:
                    return "视图(&V)";
                case PreviewStringId.Menu_View_StatusBar:
                    return "状态栏(&S)";
                case PreviewStringId.Menu_View_Toolbar:
                    return "工具栏(&T)";
                case PreviewStringId.Menu_View_Watermark:
                    return "水印(&W)...";
                case PreviewStringId.ExportDialog_XlsFiles:
                    return "XLS文件";
                case PreviewStringId.ZoomTrackBar_PageWidth:
                    return "页宽";
                case PreviewStringId.ZoomTrackBar_TextWidth:
                    return "文字宽度";
                case PreviewStringId.Zoom_TwoPages:
                    return "双页";
                case PreviewStringId.Zoom_WholePage:
                    return "单页";
                // CaptionFormat here has no placeholder, so whatever the library passes to format
                // it does not appear in the result.
                case PreviewStringId.CaptionFormat:
                    return "页";
                case PreviewStringId.ExportForm_Caption:
                    return "正在生成文件...";
                case PreviewStringId.ExportForm_CaptionWarning:
                    return "警告!";
                case PreviewStringId.ExportForm_ErrorDocumentEmpty:
                    return "此文件没有页面.";
                // The error text is the only thing replaced here; the check that raises it stays
                // in the library.
                case PreviewStringId.ExportForm_ErrorIncorrectValueMustBePositive:
                    return "字体大小不能为0或负数";
                case PreviewStringId.ExportForm_ErrorIncorrectValueMustBePositiveOrZero:
                    return "设置的页边界不正确";
                case PreviewStringId.ExportForm_ErrorNoPrinters:
                    return "没有安装打印机.";
                case PreviewStringId.ExportForm_ErrorNotSupportedFontSubstitute:
                    return "这种字体不被支持";
                case PreviewStringId.ExportForm_QueryLossOfPartFromDocumen:
                    return "一个或以上的边界超出了打印范围.是否继续？";
                case PreviewStringId.ExportForm_QueryNotSupportedPaperSize:
                    return "打印机不支持所选的纸张大小. 是否继续打印？";
                case PreviewStringId.ExportForm_ErrorNotExistPrinter:
                    return "无效的打印机名称.请检查打印机的设置是否正确.";
                case PreviewStringId.ExportOptionsForm_Caption:
                    return "是否打开此文件？";
                case PreviewStringId.FileSaveDialog_Title:
                    return "导出";
                // The bracketed tokens are returned exactly as written, in English; this class
                // does no substitution on them.
                case PreviewStringId.GeneratedPageWatermark_Date:
                    return "[Date Printed]";
                case PreviewStringId.GeneratedPageWatermark_PageNo:
                    return "[Page #]";
                case PreviewStringId.GeneratedPageWatermark_PageNoOfPageCount:
                    return "[Page # of Pages #]";
                case PreviewStringId.GeneratedPageWatermark_Time:
                    return "[Time Printed]";
                case PreviewStringId.GeneratedPageWatermark_UserName:
                    return "[User Name]";
                case PreviewStringId.Hint_QuickPrintDescription:
                    return "预览";



                #region //导出窗口
                // Several image formats keep English descriptions while other formats use Chinese;
                // each line is independent, so they can be changed one at a time.
                case PreviewStringId.SaveFileDialog_BmpFiles:
                    return "BMP Bitmap Format";
                case PreviewStringId.SaveFileDialog_CsvFiles:
                    return "CSV文件";
                case PreviewStringId.SaveFileDialog_GifFiles:
                    return "GIF Graphics Interchange Format";
                case PreviewStringId.SaveFileDialog_HtmlFiles:
                    return "HTML文件";
                case PreviewStringId.SaveFileDialog_JpegFiles:
                    return "JPEG File Interchange Format";
                case PreviewStringId.SaveFileDialog_MhtFiles:
                    return "MHT文件";
                case PreviewStringId.SaveFileDialog_PdfFiles:
                    return "PDF文件";
                case PreviewStringId.SaveFileDialog_PngFiles:
                    return "PNG Portable Network Graphics Format";
                case PreviewStringId.SaveFileDialog_RtfFiles:
                    return "RTF文件";
                case PreviewStringId.SaveFileDialog_TiffFiles:
                    return "TIFF Tag Image File Format";
                case PreviewStringId.SaveFileDialog_TxtFiles:
                    return "TXT文件";
                case PreviewStringId.SaveFileDialog_WmfFiles:
                    return "WMF Windows Metafile";
                // The save dialog labels XLS as "Excel文件" while ExportDialog_XlsFiles above
                // returns "XLS文件", which follows from the two IDs being separate.
                case PreviewStringId.SaveFileDialog_XlsFiles:
                    return "Excel文件";
                case PreviewStringId.SaveFileDialog_Title:
                    return "另存为";
                #endregion
                #region // 工具栏提示信息
                // Two positional placeholders: formatting "{0}/{1}" with 3 and 10 gives "3/10";
                // keep both indices so neither argument is dropped.
                case PreviewStringId.CurNSLabelItem_Text:
                    return "{0}/{1}";
                case PreviewStringId.PLabelItem_Text:
                    return "无";
                // Chinese word order puts {0} and {1} between words, so with 3 and 10 the text
                // reads "页 3 共 10"; the indices, not their position, choose which argument goes
                // where.
                case PreviewStringId.RLabelItem_Text:
                    return "页 {0} 共 {1}";
                case PreviewStringId.StopPageBuildingButton_Hint:
                    return "停止";
                case PreviewStringId.TbLabelItem_Text:
                    return "缩放系数:";
                // Returns the same word as CaptionFormat; the two IDs are still independent and
                // can be changed separately.
                case PreviewStringId.ZoomFactor2LabelItem_Text:
                    return "页";
                #endregion


                #region //格式栏内容
                case PreviewStringId.BarItem_BackColor:
                    return "背景色";
                case PreviewStringId.BarItem_Exit:
                    return "退出";
                case PreviewStringId.BarItem_Margins_Custom:
                    return "自定义";
                case PreviewStringId.BarItem_PageHeaderFooter:
                    return "页眉页脚";
                case PreviewStringId.BarItem_Send:
                    return "导出文件...";
                case PreviewStringId.FirstPageButton_Hint:
                    return "首页";
                case PreviewStringId.HandToolBarCheckItem_Hint:
                    return "手掌工具";
                case PreviewStringId.LastPageButton_Hint:
                    return "尾页";
                case PreviewStringId.ZoomToggleItem_Hint:
                    return "放大/缩小";
                case PreviewStringId.Menu_View_DocumentMap:
                    return "文档视图";
                case PreviewStringId.MultiplePagesItem_Hint:
                    return "多页";
                case PreviewStringId.NextPageButton_Hint:
                    return "下一页";
                case PreviewStringId.PageSetupButton_Hint:
                    return "页面设置";
                case PreviewStringId.PreviousPageButton_Hint:
                    return "上一页";
                case PreviewStringId.PrintButton_Hint:
                    return "打印";
                case PreviewStringId.QuickPrintButton_Hint:
                    return "直接打印";
                case PreviewStringId.SearchButton_Hint:
                    return "搜索";
                case PreviewStringId.SendFileButton_Hint:
                    return "发送E-Mail...";
                case PreviewStringId.WatermarkButton_Hint:
                    return "水印";
                case PreviewStringId.ZoomTrackBar_Caption:
                    return "缩放";
                case PreviewStringId.ZoomInButton_Hint:
                    return "放大";
                case PreviewStringId.ZoomOutButton_Hint:
                    return "缩小";
                // Captions for the watermark text's angle, alignment and picture size mode
                // options; each returns plain text with no placeholders.
                case PreviewStringId.AngleStrip_Item1:
                    return "反向倾斜";
                case PreviewStringId.AngleStrip_Item2:
                    return "正向倾斜";
                case PreviewStringId.Barcode_PageLandscape:
                    return "横向";
                case PreviewStringId.Barcode_PagePortrait:
                    return "纵向";
                case PreviewStringId.AlignStrip_ItemCenter:
                    return "置中";
                case PreviewStringId.AlignStrip_ItemLeft:
                    return "靠左";
                case PreviewStringId.AlignStrip_ItemRight:
                    return "靠右";
                case PreviewStringId.ImageSizeMode_Clip:
                    return "剪辑";
                case PreviewStringId.ImageSizeMode_AutoSize:
                    return "伸展";
                case PreviewStringId.ImageSizeMode_ZoomImage:
                    return "缩放";
                case PreviewStringId.PageRangeStrip_ItemAll:
                    return "全部";
                case PreviewStringId.PageRangeStrip_ItemPages:
                    return "页码";
                case PreviewStringId.XpImageComboBoxItem_Select:
                    return "选择图片";
                case PreviewStringId.VAlignStrip_ItemBottom:
                    return "底端";
                case PreviewStringId.VAlignStrip_ItemMiddle:
                    return "中间";
                case PreviewStringId.VAlignStrip_ItemTop:
                    return "顶端";
                // Watermark preset texts are returned in English capitals, so the text chosen from
                // this list is shown in that form.
                case PreviewStringId.XpWatermarkComboBoxItem_Asap:
                    return "ASAP";
                case PreviewStringId.XpWatermarkComboBoxItem_Confidential:
                    return "CONFIDENTIAL";
                case PreviewStringId.XpWatermarkComboBoxItem_Copy:
                    return "COPY";
                case PreviewStringId.XpWatermarkComboBoxItem_DoNotCopy:
                    return "DO NOT COPY";
                case PreviewStringId.XpWatermarkComboBoxItem_Draft:
                    return "DRAFT";
                case PreviewStringId.XpWatermarkComboBoxItem_Evaluation:
                    return "EVALUATION";
                case PreviewStringId.XpWatermarkComboBoxItem_Original:
                    return "ORIGINAL";
                case PreviewStringId.XpWatermarkComboBoxItem_Personal:
                    return "PERSONAL";
                case PreviewStringId.XpWatermarkComboBoxItem_Sample:
                    return "SAMPLE";
                case PreviewStringId.XpWatermarkComboBoxItem_TopSecret:
                    return "TOP SECRET";
                case PreviewStringId.XpWatermarkComboBoxItem_Urgent:
                    return "URGENT";
                // Choose whether the watermark is drawn behind or in front of the page content;
                // only the captions are set here.
                case PreviewStringId.UnderneathCheckItem_Text:
                    return "在后面";
                case PreviewStringId.InFrontCheckItem_Text:
                    return "在前面";
                    #endregion
                // Unlisted preview IDs leave the switch through this branch and are handled by the
                // base call below.
                default:
                    break;
            }
            // The base PreviewLocalizer supplies default text for every PreviewStringId not listed
            // above, including IDs that exist in the library but are not listed here.
            return base.GetLocalizedString(id);
        }
        #endregion

    }

    #endregion
}
