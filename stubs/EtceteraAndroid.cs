// Stand-in for the phone's gallery, alert and e-mail composer plug-in: the gallery is a folder
// under persistentDataPath, and the alert and the e-mail draft are printed.
using System;
using System.IO;
using UnityEngine;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		public static bool saveImageToGallery(string pathToPhoto, string title)
		{
			if (!File.Exists(pathToPhoto))
				return false;
			var gallery = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Gallery"));
			File.Copy(pathToPhoto, Path.Combine(gallery.FullName, title + Path.GetExtension(pathToPhoto)), true);
			return true;
		}

		public static void showAlert(string title, string message, string positiveButton)
		{
			Console.WriteLine("Alert: " + title + " | " + message + " [" + positiveButton + "]");
		}

		public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML, string attachmentFilePath)
		{
			Console.WriteLine("E-mail: to '" + toAddress + "', subject '" + subject + "', html " + isHTML + ", attached " + attachmentFilePath + "\n" + text);
		}
	}
}
