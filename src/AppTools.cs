using System;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace fire_dragon
{
    /// <summary>
    /// Helpers for MainWindow: moves an image on its Canvas, loads the pictures and plays the
    /// sounds packed in the program as resources.
    /// </summary>
    public class AppTools
    {
        /// <summary>
        /// Pixels an image moves on each MoveRight or MoveLeft call.
        /// </summary>
        const double step = 20;

        public void MoveRight(Image image)
        {
            Canvas.SetLeft(image, Canvas.GetLeft(image) + step);
        }

        public void MoveLeft(Image image)
        {
            Canvas.SetLeft(image, Canvas.GetLeft(image) - step);
        }

        /// <summary>
        /// Returns the picture packed under the given path, such as "images/f3.png".
        /// </summary>
        public ImageSource GetImageFrom(string path)
        {
            return new BitmapImage(new Uri("pack://application:,,,/" + path));
        }

        /// <summary>
        /// Starts the WAV packed under the given path, such as "sunete/bird.wav", without waiting
        /// for it to end.
        /// </summary>
        public void PlaySound(string path)
        {
            SoundPlayer player = new SoundPlayer(Application.GetResourceStream(new Uri(path, UriKind.Relative)).Stream);
            player.Play();
        }
    }
}
