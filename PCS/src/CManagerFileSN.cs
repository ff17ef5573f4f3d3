namespace PCS
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;
	using System.Xml;
	using System.Xml.Linq;
	using System.Xml.Serialization;

	/// <summary>
	/// Reads and writes serial-number files as DES-encrypted Base64 text that wraps XML. Every
	/// method here reports failure as false or an empty string and never lets an exception escape.
	/// </summary>
	public static class CManagerFileSN
	{
		/// <summary>
		/// Type of FileSN
		/// </summary>
		public enum ENFileType
		{ 
			/// <summary>
			/// Permanent file - Let the User reset the password
			/// </summary>
			PermanentFile = 1,
			/// <summary>
			/// Technical Assistance file - Not allow the User to reset the password
			/// </summary>
			TechnicalAssistance = 2,
			/// <summary>
			/// Time-Limited file that generate by TA from the TA File
			/// </summary>
			TimeLimitedFile =3,
			/// <summary>
			/// Version Technical Assistance file - Allow the User to see PCS version
			/// </summary>
			VersionTechnicalAssistance =4
		}

		/// <summary>
		/// Used as both key and IV in Encrypt and Decrypt, so existing files only decrypt while
		/// these bytes stay the same. DES needs exactly 8 bytes here; any other length throws,
		/// which turns into an empty result.
		/// </summary>
		static readonly byte[] bytes = Encoding.ASCII.GetBytes("KEY-HERE");
		/// <summary>
		/// This method take in input a list of valid serial number and generate a XMLFile 
		/// </summary>
		/// <param name="ListSN">List of FileSN</param>
		/// <param name="FilePath">FilePath</param>
		/// <param name="IsSingleItem">Save only the first snItem</param>
		/// <returns>True if the file exist</returns>
		public static bool WriteFileSN(List<CFileSN> ListSN, string FilePath, bool IsSingleItem)
		{
			try
			{
				return ACTWriteFileSN(FilePath, ListSN, IsSingleItem);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// This method reade a FileSN(file with .snm extension) and generate a list with serial numbers
		/// </summary>
		/// <param name="ListSN">List with FileSN, that will be populated by this method</param>
		/// <param name="FilePath">FilePath to .snm file that will be decrypt and analized</param>
		/// <param name="IsSingleItem">Read only the first snItem</param>
		/// <returns>True if the file exist</returns>
		public static bool ReadFileSN(ref List<CFileSN> ListSN, string FilePath, bool IsSingleItem)
		{
			try
			{
				bool ret;
				List<CFileSN> list1 = new List<CFileSN>();
				ret = ACTReadFileSN(FilePath, ref list1, IsSingleItem);
				if (ret)
				{
					// A file that decrypts and parses but holds no items counts as failure, and
					// ListSN keeps whatever it held before.
					if (list1.Count > 0)
					{
						ListSN = list1;
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		static private bool ACTWriteFileSN(string FilePath, List<CFileSN> FileSN, bool IsSingleItem)
		{
			try
			{
				bool ret;
				string TempFilePath = "";
				string strComment = "";
				strComment = "There are three types of file:\n";
				strComment += "1. Permanent file: It lets the user reset the password\n";
				strComment += "2. Technical Assistance File: It doesn't allow the user to reset the password. If the user doesn't have the type 1,s/he should generate a reset file using the PCS. The user Should send this file to TA for getting file 3.\n";
				strComment += "3. Time-Limited File: it is the file that TA should generate via the PCS using file type 2. Then, TA sends this file to the user, and the user should reset the password before the expiration time.\n";
				// The encrypted text goes to a random temp file first, so a failure before the
				// move leaves any existing file at FilePath untouched.
				TempFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				XmlSerializer xml;
				// With IsSingleItem only FileSN[0] is written, as a bare CFileSN root, and an
				// empty list throws, giving false. ReadFileSN must be called with the same flag
				// because the root element differs.
				if (!IsSingleItem)
				{
					xml = new XmlSerializer(FileSN.GetType());
				}
				else
				{
					xml = new XmlSerializer(FileSN[0].GetType());
				}
				XDocument doc = new XDocument();
				doc.Add(new XComment(strComment));
				using (XmlWriter writer = doc.CreateWriter())
				{
					try
					{
						if (!IsSingleItem)
						{
							xml.Serialize(writer, FileSN);
						}
						else
						{
							xml.Serialize(writer, FileSN[0]);
						}
					}
					catch
					{
						ret = false;
					}
				}

				// Only the root element is encrypted, so the XComment added before it is not part
				// of the file. If serialization failed, Root is null and the outer catch returns
				// false.
				string strDoc = Encrypt(doc.Root.ToString());
				if(strDoc != "")
				{
					System.IO.File.WriteAllText(TempFilePath, strDoc);
					ret = File.Exists(FilePath);
					// File.Move throws when the destination exists, so the old file is deleted
					// first.
					if (ret) { File.Delete(FilePath); }
					File.Move(TempFilePath, FilePath);
					// After a successful move the temp path is normally gone. This only removes a
					// leftover copy.
					ret = File.Exists(TempFilePath);
					if (ret) { File.Delete(TempFilePath); }
					return true;
				}
				else
				{
					return false;
				}				
			}
			catch
			{
				return false;
			}

		}

		static private bool ACTReadFileSN(string FilePath, ref List<CFileSN> FileSN, bool IsSingleItem)
		{
			try
			{
				bool ret;
				string TempFilePath = "";
				ret = File.Exists(FilePath);
				if (ret)
				{
					TempFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
					File.Copy(FilePath, TempFilePath);
					string strFile = File.ReadAllText(TempFilePath);
					string strDecrypt = Decrypt(strFile);
					if(strDecrypt != "")
					{
						byte[] arr = System.Text.Encoding.ASCII.GetBytes(strDecrypt);
						System.IO.MemoryStream inStream = new MemoryStream(arr);
						List<CFileSN> lista = null;
						XmlSerializer listSerializer;
						if (!IsSingleItem)
						{
							listSerializer = new XmlSerializer(FileSN.GetType());
							try
							{
								// A deserialization error leaves lista null. The temp copy is
								// still deleted below, and then false is returned.
								lista = (List<CFileSN>)listSerializer.Deserialize(inStream);
							}
							catch
							{

							}

						}
						else
						{
							listSerializer = new XmlSerializer(new CFileSN().GetType());
							try
							{
								CFileSN tmpItem = (CFileSN)listSerializer.Deserialize(inStream);
								lista = new List<CFileSN>();
								lista.Add(tmpItem);

							}
							catch
							{

							}
						}
						FileSN = lista;
						
						ret = File.Exists(TempFilePath);
						if (ret) { File.Delete(TempFilePath); }
						if (lista  == null ){ return false; }
						return true;
					}
					else
					{
						return false;
					}

				}
				else
				{
					return false;
				}

			}
			catch (Exception)
			{
				return false;
			}
		}

		public static string Encrypt(string originalString)
		{
			try
			{
				if (String.IsNullOrEmpty(originalString))
				{
					return "";
				}

				DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
				StreamWriter writer = new StreamWriter(cryptoStream);
				writer.Write(originalString);
				writer.Flush();
				// Flushing the writer first pushes the buffered characters into the crypto stream.
				// FlushFinalBlock then writes the padded last block, without which the output
				// would be short.
				cryptoStream.FlushFinalBlock();
				writer.Flush();
				// GetBuffer can be longer than the data, so only Length bytes are encoded. The
				// inserted line breaks are ignored by FromBase64String on read.
				return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length, Base64FormattingOptions.InsertLineBreaks);
			}
			catch
			{
				return "";
			}
		}

		public static string Decrypt(string cryptedString)
		{
			try
			{
				if (String.IsNullOrEmpty(cryptedString))
				{
					return "";
				}

				DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
				// Malformed Base64, bad padding or a wrong key throws here, and the method returns
				// an empty string.
				MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
				CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
				StreamReader reader = new StreamReader(cryptoStream);
				return reader.ReadToEnd();
			}
			catch
			{
				return "";
			}
		}

	}
}
