/*
 * Renders text as a QR code PNG in the temp folder and returns the file's path. The constructor
 * initializes the Vintasoft WPF assembly and configures one BarcodeWriter with fixed settings,
 * ending with the QR type. WriteBarcode then sets only the value on that shared writer, so
 * settings changed through Writer carry over to later calls.
 */
using PodosatLogManager;
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Vintasoft.Barcode;
using Vintasoft.Barcode.Wpf.Controls;

namespace AlleVo.Helpers
{
    public class BarcodeHelper
    {
        public BarcodeWriter Writer { get; set; }
        public BarcodeHelper()
        {
            Vintasoft.Barcode.WpfAssembly.Init();
            Writer = new BarcodeWriter();
            Writer.Settings.AztecErrorCorrectionDataPercent = 25;
            Writer.Settings.BarsRatio = 2;
            Writer.Settings.BarsWidthAdjustment = 0;
            Writer.Settings.BearerBarWidth = 3;
            Writer.Settings.DotCodeMatrixWidthHeightRatio = 1.5;
            Writer.Settings.HanXinCodeErrorCorrectionLevel = BarcodeInfo.HanXinCodeErrorCorrectionLevel.Level2;
            Writer.Settings.ValueVisible = true;
            Writer.Settings.MSIChecksum = Vintasoft.Barcode.BarcodeInfo.MSIChecksumType.Mod10;
            Writer.Settings.MaxiCodeEncodingMode = Vintasoft.Barcode.BarcodeInfo.MaxiCodeEncodingMode.BarcodeTextEcisDataMaxicodeMode4;
            Writer.Settings.MaxiCodeResolution = 300;
            Writer.Settings.Barcode = Vintasoft.Barcode.BarcodeType.QR;
        }

        public string WriteBarcode(string input)
        {
            try
            {
                Writer.Settings.Value = input;
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                // Each call writes a new file named by a fresh GUID, for example
                // "<temp>\<guid>.png". Nothing here deletes it.
                string tmpFile = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                Writer.SaveBarcodeAsImage(tmpFile);
                return tmpFile;
            }
            catch(Exception ex)
            {
                // On any failure the error is logged and an empty string is returned instead of a
                // path, so callers must check for it.
                LogManager.ParseError(ex, "WriteBarcode", false);
                return string.Empty;
            }
        }
    }
}
