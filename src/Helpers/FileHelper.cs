/*
 * Keeps a local cache of files fetched from the remote service or from the sole configurator web
 * address, downloading a file only when its target path does not exist yet, and returns the local
 * path. The three STL methods write into subfolders of the given root and let errors propagate,
 * while the image methods log errors and return an empty string. Configurator images are shrunk to
 * 40-pixel-wide thumbnails right after download, so the cached file is already the thumbnail. The
 * last two methods load image files into WPF objects.
 */
using PodosatLogManager;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlleVo.Helpers
{
	public static class FileHelper
	{
		/// <summary>
		/// Vérifie si les fichiers 3D "piece" correspondant à la taille donnée en paramètre existent sur le poste local, 
		/// sinon vérifie sur le service.
		/// Si il n'existe pas sur le service, lance une exception.
		/// Si il n'existe pas en local, il est télécharger depuis le service.
		/// </summary>
		/// <param name="pieceName">le nom du fichier</param>
		public static string DownloadSTLIfNotExists(string treeDRoot, string pieceName, string sexe = "")
		{
			// treeDRoot is joined by plain concatenation, so it must already end with a path
			// separator.
			var path = treeDRoot + "3DFiles\\CorrectionsFor2D\\";
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);

			// A non-empty sexe is inserted before the extension, so "piece.stl" with "F" is
			// fetched and stored as "piece-F.stl".
			if (!String.IsNullOrEmpty(sexe))
				pieceName = Path.GetFileNameWithoutExtension(pieceName) + "-" + sexe + Path.GetExtension(pieceName);

			// Only the file's existence is checked, so a cached file is never refreshed;
			// FileMode.Create overwrites any partial file left at that path.
			if (!File.Exists(path + pieceName))
			{
				using (var ws = Tools.GenerateServiceReference())
				{
					var content = ws.DownloadCorrection(pieceName);

					using (FileStream fs = new FileStream(path + pieceName, FileMode.Create, FileAccess.Write))
					{
						fs.Write(content, 0, content.Length);
						fs.Flush();
					}
				}
			}
			return path + pieceName;
		}


		/// <summary>
		/// Follows DownloadSTLIfNotExists step for step but caches under MonoblockMilled and asks
		/// the service for the milling correction.
		/// </summary>
		public static string DownloadMonoblockMilledSTLIfNotExists(string treeDRoot, string pieceName, string sexe = "")
		{
			var path = treeDRoot + "3DFiles\\MonoblockMilled\\";
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);

			if (!String.IsNullOrEmpty(sexe)) {
				pieceName = Path.GetFileNameWithoutExtension(pieceName) + "-" + sexe + Path.GetExtension(pieceName);
			}

			if (!File.Exists(path + pieceName))
			{
				using (var ws = Tools.GenerateServiceReference())
				{
					var content = ws.DownloadMillingCorrection(pieceName);

					using (FileStream fs = new FileStream(path + pieceName, FileMode.Create, FileAccess.Write))
					{
						fs.Write(content, 0, content.Length);
						fs.Flush();
					}
				}
			}
			return path + pieceName;
		}

		/// <summary>
		/// Same caching pattern again, under ClassicMilled, using the service's classic milling
		/// download.
		/// </summary>
		public static string DownloadClassicMilledSTLIfNotExists(string treeDRoot, string pieceName, string sexe = "")
		{
			var path = treeDRoot + "3DFiles\\ClassicMilled\\";
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);

			if (!String.IsNullOrEmpty(sexe))
				pieceName = Path.GetFileNameWithoutExtension(pieceName) + "-" + sexe + Path.GetExtension(pieceName);

			if (!File.Exists(path + pieceName))
			{
				using (var ws = Tools.GenerateServiceReference())
				{
					var content = ws.DownloadClassicMillingCorrection(pieceName);

					using (FileStream fs = new FileStream(path + pieceName, FileMode.Create, FileAccess.Write))
					{
						fs.Write(content, 0, content.Length);
						fs.Flush();
					}
				}
			}
			return path + pieceName;
		}

		/// <summary>
		/// Download the material texture if does not exists
		/// </summary>
		/// <param name="materialID">material id</param>
		public static string DownloadMaterialIfNotExists(int materialID)
		{
			// MaterialRoot is joined by concatenation, so material 12 becomes
			// "<MaterialRoot>12.png".
			string materialPath = Tools.MaterialRoot + materialID.ToString() + ".png";
			try
			{
				// The service reference is created before the existence check, so it is opened
				// even when the file is already cached.
				using (var ws = Tools.GenerateServiceReference())
				{
					if (!File.Exists(materialPath))
					{
						var content = ws.DownloadMaterial(materialID);

						using (FileStream fs = new FileStream(materialPath, FileMode.Create))
						{
							fs.Write(content, 0, content.Length);
							fs.Flush();
						}
					}
				}
				return materialPath;
			}
			catch (Exception ex)
			{
				LogManager.ParseError(ex, "DownloadMaterialIfNotExists", false);
				// An empty string tells the caller the texture is unavailable; the error has
				// already been logged.
				return string.Empty;
			}
		}

		/// <summary>
		/// Stretches the image to a square whose side is its shorter edge, then rescales that
		/// square to 800 by 800, so a 1200 by 900 image becomes 900 by 900 and then 800 by 800,
		/// saved beside the source as "&lt;name&gt;_ForSurface.png".
		/// </summary>
		private static void ResizeMaterialImage(string pth)
		{
			try
			{

				using (Bitmap bmp = new Bitmap(pth))
				{
					int size = Math.Min(bmp.Width, bmp.Height);
					using (var scaled = new Bitmap(bmp, new System.Drawing.Size(size, size)))
					using (var square = new Bitmap(scaled, new System.Drawing.Size(800, 800)))
					{
						string fPath = Path.GetDirectoryName(pth);
						string fName = Path.GetFileNameWithoutExtension(pth) + "_ForSurface.png";

						square.Save(fPath + "\\" + fName);
					}
				}
			}
			catch (Exception ex)
			{
				LogManager.ParseError(ex, "ResizeMaterialImage", false);
			}
		}

		/// <summary>
		/// Download the millingBlock texture if does not exists
		/// </summary>
		/// <param name="materialID">material id</param>
		public static string DownloadBlockIfNotExists(int materialID)
		{
			// Mirrors DownloadMaterialIfNotExists but caches under MillingBlockRoot and asks the
			// service for the milling block image.
			string materialPath = Tools.MillingBlockRoot + materialID.ToString() + ".png";
			try
			{
				using (var ws = Tools.GenerateServiceReference())
				{
					if (!File.Exists(materialPath))
					{
						var content = ws.DownloadMillingBlock(materialID);

						using (FileStream fs = new FileStream(materialPath, FileMode.Create))
						{
							fs.Write(content, 0, content.Length);
							fs.Flush();
						}
					}
				}
				return materialPath;
			}
			catch (Exception ex)
			{
				LogManager.ParseError(ex, "DownloadMaterialIfNotExists", false);
				return string.Empty;
			}
		}

		/// <summary>
		/// Download the configurateur semelle visual if does not exists
		/// </summary>
		/// <param name="materialID">material id</param>
		public static string DownloadConfigurateurPieceNotExists(int pieceID, int materialID, string url)
		{
			try
			{
				// The cache key combines both ids, so piece 3 with material 7 is stored as
				// "PieceID_3_MaterialID_7.png".
				string visualPath = Tools.ConfigSemellePieces + "PieceID_" + pieceID.ToString() + "_MaterialID_" + materialID.ToString() + ".png";
				if (!File.Exists(visualPath))
				{
					using (WebClient wc = new WebClient())
					{
						wc.DownloadFile(
							new Uri(Tools.ConfigurateurSemellesAddress + url),
							visualPath);
						wc.Dispose();
					}
					// The downloaded file is read fully into memory and its stream closed before
					// decoding, so the thumbnail can be saved over the same path without the file
					// still being open.
					using (FileStream fs = new FileStream(visualPath, FileMode.Open))
					{
						var result = new byte[fs.Length];
						fs.Read(result, 0, result.Length);

						fs.Flush();
						fs.Close();


						using (System.IO.MemoryStream ms = new System.IO.MemoryStream(result))
						{
							using (Bitmap source = new Bitmap(ms))
							using (var thumbnail = new Bitmap(source, 40, (int)(40.0 * source.Height / source.Width)))
							{
								thumbnail.Save(visualPath);
							}
						}
					}
				}

				return visualPath;
			}
			catch (Exception ex)
			{
				LogManager.ParseError(ex, "DownloadMaterialIfNotExists", false);
				return string.Empty;
			}
		}

		/// <summary>
		/// Download the configurateur semelle material visual if does not exists
		/// </summary>
		/// <param name="materialRef">material reference</param>
		internal static string DownloadConfigurateurMaterial(string pieceType, string materialRef)
		{
			// The server path takes the piece type as a folder and the material reference as the
			// file name, while the local cache is keyed on the material reference alone, so two
			// piece types sharing a reference share one cached file.
			try
			{
				var serverPath = $"/Menu/{pieceType}/Materiaux/{materialRef}.png";
				string materialPath = Tools.ConfigSemelleMaterials + materialRef + ".png";
				if (!File.Exists(materialPath))
				{
					using (WebClient wc = new WebClient())
					{
						wc.DownloadFile(
							new Uri(Tools.ConfigurateurSemellesAddress + serverPath),
							materialPath);
						wc.Dispose();
					}
					// Same read-then-thumbnail step as in DownloadConfigurateurPieceNotExists,
					// overwriting the download with its 40-pixel-wide version.
					using (FileStream fs = new FileStream(materialPath, FileMode.Open))
					{
						var result = new byte[fs.Length];
						fs.Read(result, 0, result.Length);

						fs.Flush();
						fs.Close();


						using (System.IO.MemoryStream ms = new System.IO.MemoryStream(result))
						{
							using (Bitmap source = new Bitmap(ms))
							using (var thumbnail = new Bitmap(source, 40, (int)(40.0 * source.Height / source.Width)))
							{
								thumbnail.Save(materialPath);
							}
						}
					}
				}

				return materialPath;
			}
			catch (Exception ex)
			{
				LogManager.ParseError(ex, "DownloadMaterialIfNotExists", false);
				return string.Empty;
			}
		}

		internal static System.Windows.Media.Brush GetImageSourceFromFile(string file)
		{
			var bi = new BitmapImage();
			bi.BeginInit();
			bi.UriSource = new Uri(file);
			// OnLoad reads the whole image during EndInit, so the file is not held open after this
			// returns.
			bi.CacheOption = BitmapCacheOption.OnLoad;
			bi.EndInit();
			return new ImageBrush(bi);
		}
		internal static BitmapImage GetImageFromFile(string file)
		{
			var bi = new BitmapImage();
			bi.BeginInit();
			bi.UriSource = new Uri(file);
			bi.CacheOption = BitmapCacheOption.OnLoad;
			bi.EndInit();
			return bi;
		}
	}
}
