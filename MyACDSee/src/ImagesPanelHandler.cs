/*
 * Fills a list view with thumbnails for one folder and records their paths for the active tab.
 * GetFiles clears the view. It then builds thumbnails with GetImageArray, which also writes them
 * to a hidden cache file in the folder, or reads that cache back through GetImageArrayFromCash
 * when the folder has not been written since the cache was. Both return the same three-element
 * list of bitmaps, file names and a file count, where bitmaps and names share indices. GetFiles
 * turns each bitmap into an image-list entry and a matching list item, updating the form's
 * progress bar and status text as it goes.
 */
using System;
using System.Data ;
using System.Windows.Forms ;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using StatusBarTest;

namespace MyACDSee
{
	/// <summary>
	/// Summary description for ImagesPanelHandler.
	/// </summary>
	public class ImagesPanelHandler
	{
		public ImagesPanelHandler()
		{
		}

		/// <summary>
		/// Any exception during loading is shown as an alert, and the progress bar and status text
		/// are reset afterwards either way.
		/// </summary>
		public static void GetFiles(string physicalpath, MainForm parentForm, ListView _listview)
		{
			
			try
			{
				_listview.Items.Clear() ;
				parentForm.ObjectsNumber.Text = "" ;
				bool bLoadFromCash = false ;
				parentForm.LoadStatus.Text = parentForm.LocalizationObject.GetString("LoadingImages") + "...";
				DirectoryInfo di = new DirectoryInfo(physicalpath);
				parentForm.RenameTab(di.Name, di.FullName, "");			
			
				FileInfo[] fileArr = di.GetFiles() ;
				parentForm.ProgressBarPanel.StartPoint = 0 ;
				parentForm.ProgressBarPanel.EndPoint = fileArr.Length;
				parentForm.ProgressBarPanel.Reset() ;
				parentForm.ProgressBarPanel.StepSize = 1;


				ArrayList AdditionalImages = new ArrayList();

				// ImagesPathsArray holds one path list per tab. When the selected tab index equals
				// its count, the tab has no entry yet and a new one is appended; otherwise the
				// existing entry is emptied and refilled in the loop below.
				if (parentForm.PagesTab.SelectedIndex ==  parentForm.ImagesPathsArray.Count) 
				{
					parentForm.ImagesPathsArray.Add(AdditionalImages) ;
				}
				else
				{
					AdditionalImages = (ArrayList)parentForm.ImagesPathsArray[parentForm.PagesTab.SelectedIndex];
					AdditionalImages.Clear();
				}

				
			
				ArrayList imgList = new ArrayList();
				ArrayList imgNamesList = new ArrayList();
			
				FileInfo fi = new FileInfo(Path.Combine(physicalpath, "myACDSeeCash.macdc2"));

				if (!fi.Exists)
				{
					ArrayList temp = GetImageArray(di, fileArr, physicalpath,parentForm.ProgressBarPanel ) ;
					imgList = (ArrayList)temp[0] ;
					imgNamesList = (ArrayList)temp[1] ;
				}
				else
				{
					
					parentForm.ProgressBarPanel.StepSize = 2;
					
					// A folder written to after the cache file makes the cache stale, so the cache
					// is deleted and thumbnails are rebuilt from the files.
					if (di.LastWriteTime > fi.LastWriteTime)
					{
						File.Delete(Path.Combine(physicalpath, "myACDSeeCash.macdc2")) ;
						parentForm.ProgressBarPanel.StepSize = 1;
						ArrayList temp = GetImageArray(di, fileArr, physicalpath,parentForm.ProgressBarPanel ) ;
						imgList = (ArrayList)temp[0] ;
						imgNamesList = (ArrayList)temp[1] ;
					}
					else
					{
						ArrayList temp = GetImageArrayFromCash(physicalpath) ;
						imgList = (ArrayList)temp[0] ;
						imgNamesList = (ArrayList)temp[1] ;
						bLoadFromCash = true ;
					}
				}

				

				ImageList imgLst = new ImageList() ;
				imgLst.ImageSize = new Size(90,90) ;

				

				_listview.LargeImageList = imgLst ;
				parentForm.LoadStatus.Text = "Displaying Images, please wait...";
				parentForm.ProgressBarPanel.StartPoint = 0 ;
				parentForm.ProgressBarPanel.EndPoint = fileArr.Length;
				parentForm.ProgressBarPanel.Reset() ;
				parentForm.ProgressBarPanel.StepSize = 1;

				int i = 0, j = 0, k ;
				// DoEvents runs once every j+1 items to keep the window responsive. j is a tenth
				// of the image count with a floor of 5, so 30 images give j=5 (every 6 items) and
				// 200 give j=20 (every 21).
				j = imgList.Count / 10 ;
				if (j < 5) {j = 5 ;} 


				for(k=0; k<imgList.Count; k++)
				{					
					imgLst.Images.Add((Bitmap)imgList[k]) ;										
					// k is both the bitmap's position in imgLst and the item's image index, which
					// holds because imgList and imgNamesList are parallel.
					AdvancedListViewItem _listviewItem = new AdvancedListViewItem(imgNamesList[k].ToString(), k, Path.Combine(physicalpath, imgNamesList[k].ToString()), k);
                    _listviewItem.BackColor = Color.Silver;
					_listview.Items.Add(_listviewItem);


					if (i > j)
					{
						Application.DoEvents() ;								
						i = 0 ;
					}
					GC.Collect() ;
					AdditionalImages.Add(Path.Combine(physicalpath, imgNamesList[k].ToString())) ;
					parentForm.ProgressBarPanel.Step();	
					i++ ;
				}
				// Reports all files against the images shown, e.g. "12 FilesFound (8 Images)."
				// with the localized words.
				parentForm.ObjectsNumber.Text = fileArr.Length + " " + parentForm.LocalizationObject.GetString("FilesFound") + " (" + _listview.Items.Count + " " + parentForm.LocalizationObject.GetString("Images") + ")." ;
				if (bLoadFromCash == true)
				{
					parentForm.ObjectsNumber.Text += "[" + parentForm.LocalizationObject.GetString("LoadedFromCash") + "]" ;
				}
				parentForm.curFolder = physicalpath ;				
				
				parentForm.RenameTab(di.Name, di.FullName, parentForm.ObjectsNumber.Text);
				GC.Collect() ;


			}
			catch (System.Exception ex)
			{
				MyACDSeeShared.SDK.alert(ex.Message) ;
			}
			// Runs both after success and after a caught exception.
			parentForm.ProgressBarPanel.Reset() ;
			parentForm.LoadStatus.Text = parentForm.LocalizationObject.GetString("Ready");





		}


				
		public static readonly string [] supported_extentions = {".jpg", ".gif", ".bmp", ".jpeg", ".png", ".tif"} ;

		/// <summary>
		/// Matching is by substring of the lowercased name, not only its ending, so any name
		/// containing ".png" returns true.
		/// </summary>
		public static bool IsImage(string fileName)
		{

			for(int i = 0; i < supported_extentions.Length ; i++)
				if (fileName.ToLower().IndexOf(supported_extentions[i]) != -1) return true  ;
			
			return false ;
		}
		
		/// <summary>
		/// Returns [bitmaps, names, total file count as a string]. The count is fileArr.Length,
		/// which includes non-image files, and PB is stepped once per file.
		/// </summary>
		public static ArrayList GetImageArray(DirectoryInfo di, FileInfo[] fileArr, string physicalpath, StatusBarProgressPanel PB)
		{
			
			ArrayList result = new ArrayList () ;			
			ArrayList imgList = new ArrayList() ;
			ArrayList imgNamesList = new ArrayList() ;
			string imgCount = "" ;

			

			foreach(FileInfo fi in fileArr)
			{
				PB.Step();

				if (IsImage(fi.FullName) == true)
				{										
					// A file that cannot be decoded is skipped before its name is added, which
					// keeps the two lists aligned.
					try
					{		
						
						Image _image = Image.FromFile(Path.Combine(physicalpath, fi.Name)) ;						
						int vwidth = _image.Width ;
						int vheight = _image.Height ;

						// Each side is halved separately until it is at most 90, so 800x600
						// becomes 50x75.
						while (vwidth > 90)
						{
							vwidth = vwidth / 2;
						}
						while (vheight > 90)
						{
							vheight = vheight / 2;
						}
						Bitmap b = new Bitmap(_image, vwidth, vheight) ;
						_image.Dispose() ;

						imgList.Add(b) ;						
						imgNamesList.Add(fi.Name) ;
						GC.Collect() ;
						Application.DoEvents() ;
					}
					catch
					{
					}
				}				
			}

			imgCount = fileArr.Length.ToString() ;			
			result.Add(imgList) ;
			result.Add(imgNamesList) ;
			result.Add(imgCount) ;						

			// The cache holds [thumbnails, names, count] in this order, and GetImageArrayFromCash
			// reads it back in the same layout. A folder that cannot be written to is shown
			// without a cache.
			try
			{
				Stream myStream = File.Open(Path.Combine(physicalpath, "myACDSeeCash.macdc2"), FileMode.Create) ;
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(myStream,result) ;
				myStream.Close() ;
				File.SetAttributes(Path.Combine(physicalpath, "myACDSeeCash.macdc2"), FileAttributes.Hidden) ;
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			return result ;
		}

		/// <summary>
		/// Deserializes the cache written by GetImageArray, with CashBinder limiting which types
		/// are resolved. On failure, exceptions reach the caller after the file is removed.
		/// </summary>
		public static ArrayList GetImageArrayFromCash(string physicalpath)
		{
			ArrayList result = new ArrayList() ;

			BinaryFormatter bf = new BinaryFormatter();						
			Stream myStream = File.Open(Path.Combine(physicalpath, "myACDSeeCash.macdc2"), FileMode.Open) ;

			bf.Binder = new CashBinder();
			try
			{
				result = (ArrayList)bf.Deserialize(myStream);
			}
			catch
			{
				// A cache that cannot be read is removed, so the next visit reads the folder again.
				myStream.Close() ;
				File.Delete(Path.Combine(physicalpath, "myACDSeeCash.macdc2")) ;
				throw ;
			}
			myStream.Close() ;

			return result ;
		}

		private sealed class CashBinder : SerializationBinder
		{
			/// <summary>
			/// Resolves a type only when its full name matches one of the five listed types. The
			/// assembly name is ignored, and any other name throws, which makes Deserialize fail.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type[] allowed = { typeof(ArrayList), typeof(Bitmap), typeof(string), typeof(object[]), typeof(byte[]) };
				foreach (Type t in allowed)
				{
					if (t.FullName == typeName) return t;
				}
				throw new SerializationException("Unexpected type in cache file: " + typeName);
			}
		}



	}
}
