// Builds an InputImage from a 640x480 Bitmap, or from the image file given as the argument,
// and prints its width, height, rotation and format.
using System;
using Android.Graphics;
using Xamarin.Google.MLKit.Vision.Common;

var image = args.Length > 0
    ? InputImage.FromFilePath (Android.App.Application.Context, Android.Net.Uri.Parse (System.IO.Path.GetFullPath (args [0])))!
    : InputImage.FromBitmap (Bitmap.CreateBitmap (640, 480, Bitmap.Config.Argb8888), 90)!;
Console.WriteLine ($"width {image.Width}, height {image.Height}, rotation {image.RotationDegrees}, format {image.Format}");
