/*
 * Builds, unpacks and lists update packages for a WinForms designer, on a worker thread. The UI
 * starts a thread on RunZipProcess, RunUnzipProcess or RunAddFiles. Each method reports progress
 * to the UI through the sender control's BeginInvoke with the arguments total, done, finished, a
 * message or result, and an exception. Zipping runs in a fixed order. First the project's files
 * are marked as .NET assemblies where that applies. The details are then serialized, the zip is
 * written, and finally the server file is written from the zip's CRC and size. Cancel sets a
 * volatile flag that the worker checks between these steps and inside the CRC loop.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Threading;
using System.Security.Cryptography;
using System.Xml.Serialization;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

using InstantUpdate.Common;






namespace InstantUpdate.Designer
{
	// Zips the project up.
	internal class ZipFiles
	{
		/// <summary>
		/// Control whose BeginInvoke runs m_senderDelegate on the UI thread, so every progress call
		/// is asynchronous.
		/// </summary>
		private ContainerControl m_sender;
		private Delegate m_senderDelegate;
		private UpdateDetails m_upDetails;
		private UpdateEngine m_ServerUpdateInfo;
		private string m_UpdateFilename = null;
		private string m_ServerFilename = null;
		private string m_OutputDirectory = null;
		/// <summary>
		/// Serialized update details, filled by RunZipProcess before SaveUpdateFile stores them as
		/// the last zip entry.
		/// </summary>
		private byte[] m_upDetailsBytes = null;
		/// <summary>
		/// Volatile because Cancel sets it from the UI thread while the worker thread reads it.
		/// </summary>
		private volatile bool canceled = false;
		
		public string OutputDirectory
		{
			get { return m_OutputDirectory; }
		    set { m_OutputDirectory = value; }
		}

		public string UpdateFilename
		{
			get { return m_UpdateFilename; }
			set { m_UpdateFilename = value; }
		}

		public string ServerFilename
		{
			get { return m_ServerFilename; }
			set { m_ServerFilename = value; }
		}
		
		private int m_CompressionLevel = 6;
		public int CompressionLevel
		{
			get { return m_CompressionLevel; }
			// Values outside 0 to 9 are clamped rather than rejected: 12 becomes 9 and -3 becomes
			// 0.
			set
			{
				if(value >= 0 && value <= 9)
					m_CompressionLevel = value;
				else if(value > 9)
					m_CompressionLevel = 9;
				else if(value < 0)
					m_CompressionLevel = 0;					
			}
		}
		
		
		public System.Windows.Forms.ContainerControl Sender
		{
			get { return m_sender; }
			set { m_sender = value; }
		}
		
		public System.Delegate SenderDelegate
		{
		    get { return m_senderDelegate; }
		    set { m_senderDelegate = value; }
		}

		internal UpdateDetails UpDetails
		{
			get { return m_upDetails; }
			set { m_upDetails = value; }
		}

		internal UpdateEngine ServerUpdateInfo
		{
			get { return m_ServerUpdateInfo; }
			set { m_ServerUpdateInfo = value; }
		}


		/// <summary>
		/// Used when the caller fills the other properties before running a process.
		/// </summary>
		public ZipFiles(ContainerControl sender, Delegate senderDelegate)
		{
		    m_sender = sender;
		    m_senderDelegate = senderDelegate;
		}
		
        public ZipFiles(UpdateDetails upDets, string outputName,
                int compressionLevel, ContainerControl sender,
                Delegate senderDelegate)
        {
            m_sender = sender;
		    m_senderDelegate = senderDelegate;
		    m_UpdateFilename = outputName;
		    m_upDetails = upDets;
		    // Goes through the property so the level is clamped.
		    CompressionLevel = compressionLevel;
        }

        /// <summary>
        /// For RunUnzipProcess and RunAddFiles; RunAddFiles reads outputDirectory as the folder to
        /// list.
        /// </summary>
        public ZipFiles(string filename, string outputDirectory,
			ContainerControl sender,
			Delegate senderDelegate)
        {
        	m_sender = sender;
		    m_senderDelegate = senderDelegate;

            m_OutputDirectory = outputDirectory;
            m_UpdateFilename = filename;
        }

        /// <summary>
        /// Writes each update file under its relative path, then a final entry holding the
        /// serialized details, into the zip at m_UpdateFilename.
        /// </summary>
        private void SaveUpdateFile()
        {
            long total = 0;
            long read = 0;

            byte[] buffer = new byte[4096];

            // The progress total counts only files that exist at this point.
            foreach (UpdateFile uf in m_upDetails.UpdateFiles)
                if (File.Exists(uf.Filename))
                {
                    FileInfo fi = new FileInfo(uf.Filename);
                    total += fi.Length;
                }

            try
            {
                using (ZipOutputStream zipStream =
                    new ZipOutputStream(File.Create(m_UpdateFilename)))
                {
                    zipStream.SetLevel(m_CompressionLevel);

                    // Runs Count + 1 times; the extra pass writes the details entry after all the
                    // files.
                    for (int i = 0; i < m_upDetails.UpdateFiles.Count + 1; i++)
                    {
                        if (i <= m_upDetails.UpdateFiles.Count - 1)
                        {
                            ZipEntry newEntry = new ZipEntry(
                                m_upDetails.UpdateFiles[i].RelativePath);

                            newEntry.DateTime = File.GetLastWriteTime(
                                m_upDetails.UpdateFiles[i].Filename);

                            zipStream.PutNextEntry(newEntry);

                            using (FileStream sourceStream =
                                File.OpenRead(m_upDetails.UpdateFiles[i].Filename))
                            {
                                int sizeRead = 0;
                                do
                                {
                                    // The final read returns 0 and writes nothing, so the loop
                                    // ends after one last progress call carrying the full count.
                                    sizeRead = sourceStream.Read(buffer, 0, buffer.Length);
                                    zipStream.Write(buffer, 0, sizeRead);

                                    read += sizeRead;
                                    if (i <= m_upDetails.UpdateFiles.Count - 1)
                                        m_sender.BeginInvoke(m_senderDelegate,
                                            total, read, false,
                                            "Compressing file: " +
                                            Path.GetFileName(m_upDetails.UpdateFiles[i].Filename), null);
                                    else
                                        m_sender.BeginInvoke(m_senderDelegate,
                                            total, read, false,
                                            "Compressing file: UpdateDetails", null);
                                    
                                } while (sizeRead > 0);
                            }
                        }
                        else
                        {
                            // Replaces the 4 KB buffer so the whole serialized array is written in
                            // one call.
                            buffer = m_upDetailsBytes;
                            ZipEntry newEntry = new ZipEntry("updtdetails.udt");

                            newEntry.DateTime = DateTime.Now;

                            zipStream.PutNextEntry(newEntry);
                            zipStream.Write(buffer, 0, buffer.Length);
                        }
                    }

                    zipStream.Finish();
                    zipStream.Close();
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure with the zip's file name; RunZipProcess catches it and reports
                // it to the UI.
                throw new Exception("Error building the update file \"" +
                    Path.GetFileName(m_UpdateFilename) + "\"", ex);
            }
        }
        
        /// <summary>
        /// Must run after SaveUpdateFile, because it hashes and measures the finished zip.
        /// </summary>
        private void SaveServerFile()
        {
            
            try
            {
                // Add Update File Info ///////////////////////////////////
                m_ServerUpdateInfo.UpdateCRC = GetCRC(m_UpdateFilename);
                // The size is stored as an int, so it holds only for zips under 2 GB.
                m_ServerUpdateInfo.UpdateFileSize = (int)new FileInfo(
                	m_UpdateFilename).Length;
                
                
                // Add registry samples //////////////////////////////////
                AddRegistrySample();
                
                
                // Save ServerData ///////////////////////////////////////
                if(!canceled)
                    m_ServerUpdateInfo.SaveServerDatav2(m_ServerFilename);
            }
            catch (Exception ex)
            {
                throw new Exception("Error building the server file \"" +
                    Path.GetFileName(m_ServerFilename) + "\"", ex);
            }
        }

		/// <summary>
		/// Computes a CRC-32 over the file in 1 KB chunks and reports progress after each chunk.
		/// The value is returned as uppercase hex without leading zeros, so 0x0A1B2C3D becomes
		/// "A1B2C3D".
		/// </summary>
		private string GetCRC(string fileName)
		{
		  ICSharpCode.SharpZipLib.Checksum.Crc32 crc = 
            	new Crc32();
    
		  int size = 0;
		  long fileLength = new FileInfo(fileName).Length;

		  crc.Reset();
    
		  int count;

		  FileStream fs = new FileStream(fileName, FileMode.Open);

		  byte[] buffer = new byte[1024];

		  do
		  {
            count = fs.Read(buffer, 0, buffer.Length);
            size += count;
            crc.Update(new ArraySegment<byte>(buffer, 0, count));
		    m_sender.BeginInvoke(m_senderDelegate,
		    	fileLength, size, false, 
		    		"Generating validation info...", null);
		    
		  } while(!canceled && count > 0);
          fs.Close();
   
            return String.Format("{0:X}", crc.Value);
		}
		
		/// <summary>
		/// Replaces each .exe or .dll entry that is a CLR assembly with a copy built with the flag
		/// true. It runs before serialization so the marked entries are what get stored.
		/// </summary>
		private void CheckNETAssemblies()
		{
			String extension = "";
			for(int i = 0; i < m_upDetails.UpdateFiles.Count; i++)
			{
				try
				{
					UpdateFile uF = m_upDetails.UpdateFiles[i];
					// Takes the last four characters. A name shorter than four characters throws,
					// and the empty catch skips that file.
					extension = 
						uF.Filename.Substring(
							m_upDetails.UpdateFiles[i].Filename.Length - 4
							,4);




					if(extension == ".exe" || extension == ".dll")
					{
                        if(NETAssembly.IsCLRAssembly(
							m_upDetails.UpdateFiles[i].Filename))
						{
						     m_upDetails.UpdateFiles[i] = new UpdateFile(
						     	m_upDetails.UpdateFiles[i],true);
						}
                    }
				}
				catch(Exception)
				{
				}
			}
		
		}

        /// <summary>
        /// Copies at most one registry change per base key, the first one met in list order, into
        /// the server info. Base keys not listed in the switch are skipped.
        /// </summary>
        private void AddRegistrySample()
        {
            bool done_CC = false;
            bool done_CR = false;
            bool done_LM = false;
            bool done_U = false;

            foreach (RegChange reg in m_upDetails.RegistryModifications)
            {
                switch (reg.RegBasekey)
                {
                    case RegBasekeys.HKEY_CLASSES_ROOT:
                        if (!done_CR)
                        {
                            CleanseAddReg(reg);
                            done_CR = true;
                        }
                        break;

                    case RegBasekeys.HKEY_CURRENT_CONFIG:
                        if (!done_CC)
                        {
                            CleanseAddReg(reg);
                            done_CC = true;
                        }
                        break;

                    case RegBasekeys.HKEY_LOCAL_MACHINE:
                        if (!done_LM)
                        {
                            CleanseAddReg(reg);
                            done_LM = true;
                        }
                        break;

                    case RegBasekeys.HKEY_USERS:
                        if (!done_U)
                        {
                            CleanseAddReg(reg);
                            done_U = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces a non-empty value name with "a" and non-empty value data with "b", while empty
        /// fields stay empty. The RegChange object passed in is modified in place before it is
        /// added.
        /// </summary>
        private void CleanseAddReg(RegChange reg)
        {
            if (reg.ValueName != "")
                reg.ValueName = "a";

            if (reg.ValueData != "")
                reg.ValueData = "b";

            m_ServerUpdateInfo.RegChanges.Add(reg);
        }

        
        
        /// <summary>
        /// Makes two passes over the zip. The first pass sums the entry sizes as the progress
        /// total, and the second extracts. A final call with finished set to true reports
        /// completion.
        /// </summary>
        private void LoadUpdateFile(string zipFilename, string outputDirectory)
        {
        	long total = 0;
            long read = 0;
            
            using(ZipInputStream s = new 
                ZipInputStream(File.OpenRead(zipFilename)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    total += theEntry.Size;
                }
                s.Close();
            } 
            using(ZipInputStream s = new 
                ZipInputStream(File.OpenRead(zipFilename)))
            {

                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    Console.WriteLine(theEntry.Name);

                    // Entry names such as "bin/app.dll" give the folder outputDirectory/bin and
                    // the file name "app.dll".
                    string directoryName = Path.Combine(outputDirectory, 
                    	Path.GetDirectoryName(theEntry.Name));
                    string fileName = Path.GetFileName(theEntry.Name);

                    // Skips any entry whose folder resolves outside the output directory, such as
                    // one named "../x.dll".
                    if (!IsInsideDirectory(outputDirectory, directoryName))
                        continue;

                    // create directory
                    if (directoryName.Length > 0)
                    {
                        Directory.CreateDirectory(directoryName);
                    }

                    // Directory entries have an empty file name, so only their folder is created.
                    if (fileName != String.Empty)
                    {
                        using(FileStream streamWriter = File.Create(
                        	Path.Combine(directoryName, fileName)))
                        {
                            
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);
                                read += size;
                                
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                    
									m_sender.BeginInvoke(m_senderDelegate, 
                                    	total, read, false,
                                        "Extracting file: " +
                                            Path.GetFileName(theEntry.Name),
                                            null);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        // Restores the timestamp stored in the entry, which SaveUpdateFile set
                        // from the source file's last write time.
                        File.SetLastWriteTime(Path.Combine(directoryName, 
                                fileName), theEntry.DateTime);
                    }
                }
            }

            m_sender.BeginInvoke(m_senderDelegate, 
            	total, read, true,
                "Extraction Complete",
                 null);
        }

        /// <summary>
        /// Resolves both paths to full form and appends a trailing separator to each. This keeps a
        /// sibling that shares the prefix from matching. For example, base C:\out becomes "C:\out\"
        /// and path C:\out2 becomes "C:\out2\", which does not start with the base, so the result
        /// is false. The comparison ignores case, and an empty path stands for the current
        /// directory.
        /// </summary>
        private static bool IsInsideDirectory(string baseDirectory, string path)
        {
            string separator = Path.DirectorySeparatorChar.ToString();
            string basePath = Path.GetFullPath(
                String.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            if (!basePath.EndsWith(separator))
                basePath += separator;
            string fullPath = Path.GetFullPath(
                String.IsNullOrEmpty(path) ? "." : path);
            if (!fullPath.EndsWith(separator))
                fullPath += separator;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

		/// <summary>
		/// Recursively adds a node for each file and then each subfolder of dinf under baseNode.
		/// Each file raises totalDone and sends a progress call; folders do not.
		/// </summary>
		public void AddFiles(DirectoryInfo dinf, TreeNode baseNode,
		                     ref int totalFiles, ref int totalDone)
		                     
		{
			FileInfo[] fileInfos = dinf.GetFiles("*");
			DirectoryInfo[] dirInfos = dinf.GetDirectories();
			
			ObjectInfo objectIn = new ObjectInfo();
			TreeNode tNode = new TreeNode();

			objectIn.Type = "File";
			objectIn.ExecuteBefore = true;
			foreach(FileInfo fInfo in fileInfos)
			{
				tNode = new TreeNode();
				
				objectIn.CompletePath = fInfo.FullName;
				objectIn.Name = fInfo.Name;
				tNode.Text = objectIn.Name;
				tNode.Tag = objectIn;
		
				baseNode.Nodes.Add(tNode);

				totalDone++;
				m_sender.BeginInvoke(m_senderDelegate,
                    totalFiles, totalDone, false, null, null);
			}
			objectIn.Type = "Folder";
			foreach(DirectoryInfo dInfo in dirInfos)
			{
				tNode = new TreeNode();
				
				objectIn.Name = dInfo.Name;
				tNode.Text = objectIn.Name;
				tNode.Tag = objectIn;
				
				// The subtree is filled before the folder node is attached to its parent.
				AddFiles(dInfo, tNode, ref totalFiles, ref totalDone);
				baseNode.Nodes.Add(tNode);
			}
		}
		
		public void RunZipProcess()
		{
            // Marked as a background thread so it does not keep the process alive after the UI
            // closes.
            System.Threading.Thread.CurrentThread.IsBackground = true;

		    try
		    {
		        // Marking assemblies must happen before serialization so the stored details
		        // include the flags.
		        if(!canceled)
		        	CheckNETAssemblies();
		        	
		        if(!canceled)
		            m_upDetailsBytes = m_upDetails.ToByteArray();
		        
		        // The server file depends on the zip written here, so this order must hold.
		        if(!canceled)
                    SaveUpdateFile();

		        if(!canceled)
                    SaveServerFile();
		         
		    }
		    catch (Exception ex)
		    {
		        // On failure the UI gets finished set to true and the exception, and the final
		        // success message is not sent.
		        m_sender.BeginInvoke(m_senderDelegate, 
		        		1, 1, true ,
		               "Error occurred while building the files", ex);
		        return;
		    }

		    // Also sent after a cancel, with a message that says so.
		    m_sender.BeginInvoke(m_senderDelegate, 
                    100, 100,  true, canceled ? "Canceled by the user." : "Update & server files built successfully", null);
		}
		
		public void RunUnzipProcess()
		{
            System.Threading.Thread.CurrentThread.IsBackground = true;
            
            try
            {
                LoadUpdateFile(m_UpdateFilename, m_OutputDirectory);
            }
            catch (Exception ex)
            {
                m_sender.BeginInvoke(m_senderDelegate,
                    1, 1, true, "Error occurred while extracting the files", ex);
            }
		}
		
		/// <summary>
		/// Lists m_OutputDirectory as a TreeNode hierarchy. The total is the recursive file count.
		/// The finished tree is handed to the UI in the message slot of the last progress call.
		/// </summary>
		public void RunAddFiles()
		{
            System.Threading.Thread.CurrentThread.IsBackground = true;


			try
			{
				DirectoryInfo dInfo = new DirectoryInfo(m_OutputDirectory);
				int total = dInfo.GetFiles("*",
                                  SearchOption.AllDirectories).Length;
                int done = 0;
				TreeNode baseTreeNode = new TreeNode();
			
				ObjectInfo objectIn = new ObjectInfo();
				objectIn.Type = "Folder";
				objectIn.Name = dInfo.Name;
				baseTreeNode.Text = dInfo.Name;
				baseTreeNode.Tag = objectIn;
			
				this.AddFiles(dInfo, baseTreeNode, ref total, ref done);
				m_sender.BeginInvoke(m_senderDelegate,
					100, 100, true, baseTreeNode, null);
			}
			catch (Exception ex)
			{
				// Unlike the other failure paths, this one passes finished as false.
				m_sender.BeginInvoke(m_senderDelegate,
					0, 0, false, null, ex);
			}
		}

		/// <summary>
		/// Only sets the flag. Running steps stop at the next check, and an unzip or file listing
		/// in progress does not check it.
		/// </summary>
		public void Cancel()
		{
			canceled = true;
		}
	}
}
