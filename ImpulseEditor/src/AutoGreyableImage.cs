/*
 * Swaps an image's bitmap for a greyscale copy when the control is disabled, and puts the colour
 * bitmap back when it is enabled again. The static constructor hooks enabled-state changes for
 * this type only, and the callback does the swap. The disable path keeps the colour bitmap inside
 * the converted one, and the enable path relies on that to unwrap it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ImpulseEditor
{
    /// <summary>
    /// Image with automatic color to greyscale conversion.
    /// </summary>
    public class AutoGreyableImage : Image
    {
        static AutoGreyableImage()
        {
            UIElement.IsEnabledProperty.OverrideMetadata(
                typeof(AutoGreyableImage),
                new FrameworkPropertyMetadata(true,
                    new PropertyChangedCallback(OnAutoGreyScaleImageIsEnabledPropertyChanged)));
        }

        private static void OnAutoGreyScaleImageIsEnabledPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            AutoGreyableImage image = source as AutoGreyableImage;
            bool isEnabled = Convert.ToBoolean(args.NewValue);

            if (image != null)
            {
                if (!isEnabled)
                {
                    FormatConvertedBitmap grayBitmap = new FormatConvertedBitmap();
                    
                    // Rebuilds the colour bitmap from the text form of the current source, read as
                    // a URI.
                    BitmapSource baseBitmap = new BitmapImage(new Uri(image.Source.ToString()));
                    grayBitmap.BeginInit();
                    grayBitmap.Source = baseBitmap;
                    grayBitmap.DestinationFormat = PixelFormats.Gray32Float;
                    grayBitmap.EndInit();

                    image.Source = grayBitmap;
                    // Gray32Float has no alpha channel, so the colour bitmap is used as an opacity
                    // mask to restore the transparent areas.
                    image.OpacityMask = new ImageBrush(baseBitmap);
                }
                else
                {
                    // Assumes the source is the converted bitmap set on disable, and takes its
                    // inner colour bitmap back out.
                    image.Source = ((FormatConvertedBitmap)image.Source).Source;
                    image.OpacityMask = null;
                }
            }
        }
    }
}
