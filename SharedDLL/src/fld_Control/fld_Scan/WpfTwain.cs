/*
 * Declares the TWAIN command codes and the callback delegates raised by WpfTwain, one of which
 * hands over the scanned pages as WPF image sources.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace SharedDLL.fld_Control.fld_Scan
{
    #region Enum

    public enum TwainCommand
    {
        Not = -1,

        Null = 0,

        TransferReady = 1,

        CloseRequest = 2,

        CloseOk = 3,

        DeviceEvent = 4
    }

    #endregion //Enum

    #region Delegate

    /// <summary>
    ///     callback delegate definition for TwainDLL
    /// </summary>
    /// <param name="sender">Twain sender object</param>
    public delegate void TwainEventHandler(WpfTwain sender);

    /// <summary>
    /// Receives the transferred images as a list of ImageSource.
    /// </summary>
    public delegate void TwainTransferReadyHandler(WpfTwain sender, List<ImageSource> imageSources);

    #endregion
}
