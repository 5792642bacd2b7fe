// Stand-in for DevExpress: the print preview's text provider; the stand-in preview asks PreviewLocalizer.Active.
using DevExpress.Localization;

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId
    {
        Button_Apply, Button_Cancel, Button_Help, Button_Ok, ConsumerInfoException_DataIsIllegal,
        PageSetup_BottomMargin, Unit_In, PageSetup_LeftMargin, Unit_MM, PageSetup_RightMargin,
        PageSetup_TopMargin, ColorEditor_nullText, Menu_File_PageBackground, ExportDialog_CSVFiles,
        Menu_File_Exit, Menu_File_Export, Menu_File, ExportDialog_ImageFiles, ExportDialog_HtmlFiles,
        ExportDialog_MhtFiles, Menu_File_PageSetup, ExportDialog_PdfFiles, Menu_File_Print,
        Menu_File_QuickPrint, ExportDialog_RtfFiles, Menu_File_Send, ExportDialog_TxtFiles, Menu_View,
        Menu_View_StatusBar, Menu_View_Toolbar, Menu_View_Watermark, ExportDialog_XlsFiles,
        ZoomTrackBar_PageWidth, ZoomTrackBar_TextWidth, Zoom_TwoPages, Zoom_WholePage, CaptionFormat,
        ExportForm_Caption, ExportForm_CaptionWarning, ExportForm_ErrorDocumentEmpty,
        ExportForm_ErrorIncorrectValueMustBePositive, ExportForm_ErrorIncorrectValueMustBePositiveOrZero,
        ExportForm_ErrorNoPrinters, ExportForm_ErrorNotSupportedFontSubstitute,
        ExportForm_QueryLossOfPartFromDocumen, ExportForm_QueryNotSupportedPaperSize,
        ExportForm_ErrorNotExistPrinter, ExportOptionsForm_Caption, FileSaveDialog_Title,
        GeneratedPageWatermark_Date, GeneratedPageWatermark_PageNo, GeneratedPageWatermark_PageNoOfPageCount,
        GeneratedPageWatermark_Time, GeneratedPageWatermark_UserName, Hint_QuickPrintDescription,
        SaveFileDialog_BmpFiles, SaveFileDialog_CsvFiles, SaveFileDialog_GifFiles, SaveFileDialog_HtmlFiles,
        SaveFileDialog_JpegFiles, SaveFileDialog_MhtFiles, SaveFileDialog_PdfFiles, SaveFileDialog_PngFiles,
        SaveFileDialog_RtfFiles, SaveFileDialog_TiffFiles, SaveFileDialog_TxtFiles, SaveFileDialog_WmfFiles,
        SaveFileDialog_XlsFiles, SaveFileDialog_Title, CurNSLabelItem_Text, PLabelItem_Text, RLabelItem_Text,
        StopPageBuildingButton_Hint, TbLabelItem_Text, ZoomFactor2LabelItem_Text, BarItem_BackColor,
        BarItem_Exit, BarItem_Margins_Custom, BarItem_PageHeaderFooter, BarItem_Send, FirstPageButton_Hint,
        HandToolBarCheckItem_Hint, LastPageButton_Hint, ZoomToggleItem_Hint, Menu_View_DocumentMap,
        MultiplePagesItem_Hint, NextPageButton_Hint, PageSetupButton_Hint, PreviousPageButton_Hint,
        PrintButton_Hint, QuickPrintButton_Hint, SearchButton_Hint, SendFileButton_Hint, WatermarkButton_Hint,
        ZoomTrackBar_Caption, ZoomInButton_Hint, ZoomOutButton_Hint, AngleStrip_Item1, AngleStrip_Item2,
        Barcode_PageLandscape, Barcode_PagePortrait, AlignStrip_ItemCenter, AlignStrip_ItemLeft,
        AlignStrip_ItemRight, ImageSizeMode_Clip, ImageSizeMode_AutoSize, ImageSizeMode_ZoomImage,
        PageRangeStrip_ItemAll, PageRangeStrip_ItemPages, XpImageComboBoxItem_Select, VAlignStrip_ItemBottom,
        VAlignStrip_ItemMiddle, VAlignStrip_ItemTop, XpWatermarkComboBoxItem_Asap,
        XpWatermarkComboBoxItem_Confidential, XpWatermarkComboBoxItem_Copy, XpWatermarkComboBoxItem_DoNotCopy,
        XpWatermarkComboBoxItem_Draft, XpWatermarkComboBoxItem_Evaluation, XpWatermarkComboBoxItem_Original,
        XpWatermarkComboBoxItem_Personal, XpWatermarkComboBoxItem_Sample, XpWatermarkComboBoxItem_TopSecret,
        XpWatermarkComboBoxItem_Urgent, UnderneathCheckItem_Text, InFrontCheckItem_Text
    }

    public class PreviewLocalizer
    {
        private static PreviewLocalizer active = new PreviewLocalizer();

        public static PreviewLocalizer Active
        {
            get { return active; }
            set { active = value ?? new PreviewLocalizer(); }
        }

        /// <summary>English words made from the id: Menu_File_Print gives "Menu File Print".</summary>
        public virtual string GetLocalizedString(PreviewStringId id)
        {
            // This stub has no text table, so every id, including format ids such as
            // CaptionFormat, yields only its name as words, with no placeholders; DevExpress
            // instead has its own written English text for each id.
            return LocalizerText.FromName(id.ToString());
        }
    }
}
