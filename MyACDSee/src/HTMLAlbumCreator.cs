/*
 * Builds a static HTML photo album from the images listed for the currently selected tab of the
 * owning main form. It creates an "_album" folder under that tab's path with "thumb" and "full"
 * subfolders and re-encodes each image as JPEG into both. While doing so it builds one HTML string
 * that lays the thumbnails out in rows of five, each linking to its full-size copy. The form's
 * progress bar, status text and localized messages report progress and the result.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using MyACDSeeShared;

namespace MyACDSee
{
      public class HTMLAlbumCreator
      {
            /// <summary>
            /// Everything this class uses, including tabs, per-tab image lists, folder paths,
            /// progress bar and localization, is reached through this form.
            /// </summary>
            private MainForm Owner = null;

            public HTMLAlbumCreator(MainForm owner)
            {
                  Owner = owner;
            }

            #region GENERATE HTML ALBUM FOLDER
            public void CreateHTMLAlbum()
            {
                  // With no tabs open the method returns without any message.
                  if (Owner.PagesTab.TabPages.Count > 0)
                  {
                        // The image lists are kept per tab and indexed by the selected tab index,
                        // the same index used for TabsPaths below.
                        ArrayList images = (ArrayList)Owner.ImagesPathsArray[Owner.PagesTab.SelectedIndex];
                        if (images.Count > 0)
                        {
                              Owner.LoadStatus.Text = "Generating HTML Album, please wait...";
                              // Create album folder
                              DirectoryInfo albumDir = new DirectoryInfo(Path.Combine(Owner.TabsPaths[Owner.PagesTab.SelectedIndex], "_album"));
                              // Create and CreateSubdirectory do not fail when the folders already
                              // exist, so the album can be generated again into the same place.
                              albumDir.Create();
                              albumDir.CreateSubdirectory(@"thumb");
                              albumDir.CreateSubdirectory(@"full");

                              //html header
                              string HTMLContent = "";
                              HTMLContent = HTMLContent + "<html>\r\n <head>\r\n  <title>" + Owner.Name + "</title>";
                              // A missing or unreadable stylesheet is silently skipped. Its text
                              // is inserted raw inside the head, so the file must carry its own
                              // style markup, and the path is resolved against the current working
                              // directory.
                              try
                              {
                                    using (StreamReader reader = new StreamReader(Path.Combine("HTMLAddons", "default.css")))
                                    {
                                          HTMLContent += reader.ReadToEnd();
                                    }
                              }
                              catch
                              {
                              }
                              HTMLContent += "\r\n </head>\r\n <body>\r\n  <center>\r\n   <table border='1' width='780'>\r\n    <tr align='center'>";
                              int count = 0;
                              // The range runs from 0 to the image count with a step of 1, so one
                              // Step per image fills the bar exactly.
                              Owner.ProgressBarPanel.StartPoint = 0;
                              Owner.ProgressBarPanel.EndPoint = images.Count;
                              Owner.ProgressBarPanel.Reset();
                              Owner.ProgressBarPanel.StepSize = 1;

                              // Resize and copy all images to thumbs and full folders
                              for (int index = 0; index < images.Count; ++index)
                              {
                                    Owner.ProgressBarPanel.Step();
                                    // count holds the cells in the current row, so a new row opens
                                    // before every sixth image: indices 0 to 4 fill row one and 5
                                    // to 9 fill row two.
                                    if (count==5)
                                    {
                                          HTMLContent += "</tr>\r\n    <tr align='center'>";
                                          count = 0;
                                    }
                                    count++;
                                    // File names are the loop index, so these links match the
                                    // files saved just below.
                                    HTMLContent += "\r\n     <td><a href='full/" + index + ".jpg' target='_blank'><img src='thumb/" + index.ToString() + ".jpg'></a></td>";

                                    // Save in Full folder
                                    Image fullImage = Image.FromFile(images[index].ToString());
                                    fullImage.Save(Path.Combine(albumDir.FullName, "full", index.ToString() + ".jpg"), ImageFormat.Jpeg);
                                    
                                    // Save in THUMB folder
                                    Bitmap thumb = new Bitmap(fullImage, Math.Max(1, fullImage.Width / 6), Math.Max(1, fullImage.Height / 6));
                                    thumb.Save(Path.Combine(albumDir.FullName, "thumb", index.ToString() + ".jpg"), ImageFormat.Jpeg);
                                    thumb.Dispose();
                                    // Disposing releases the lock Image.FromFile keeps on the
                                    // source file.
                                    fullImage.Dispose();

                                    // Lets the form repaint the progress bar and status while the
                                    // loop runs.
                                    Application.DoEvents();
                              }

                              // Closes the last row, which has at least one cell because this
                              // branch runs only when there are images.
                              HTMLContent += "</tr>\r\n   </table>\r\n  ";
                              HTMLContent = HTMLContent + "\r\n   <table>\r\n    <tr>\r\n    <td heigth='10'>\r\n    </td>\r\n    </tr>\r\n   </table>\r\n   <table width='780' class='tblStyle' border='1' cellpadding='5'>\r\n    <tr align='center'>\r\n    <td class='relatedLinks'>Page generated using <a href='http://project-site.example/' class='relatedLinks'>MyACDSee</a>, version " + SDK.GetMajorVersion() + ", 2004</br>All Rights Are Reserved.\r\n     </td>\r\n    </tr>\r\n   </table>";
                              HTMLContent += "</center>\r\n </body>\r\n</html>";

                              // Create index.html in album folder
                              StreamWriter indexFile = File.CreateText(Path.Combine(albumDir.FullName, "index.html"));
                              // The page is written in one piece only after every image has been
                              // saved.
                              indexFile.WriteLine(HTMLContent);
                              indexFile.Close();
                              
                              Owner.LoadStatus.Text = Owner.LocalizationObject.GetString("Ready");
                              SDK.alert(Owner.LocalizationObject.GetString("AlbumGenerated") + ".");
                              Owner.ProgressBarPanel.Reset();
                        }
                        else
                              MessageBox.Show(Owner.LocalizationObject.GetString("FolderSelectedContainsNoImages") + ".\n" + Owner.LocalizationObject.GetString("NoWorkWasDone") + ".");
                  }
            }
            #endregion
      }
}
