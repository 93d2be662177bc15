/*
 * Reads a patch definition XML file and applies each file copy whose compile number is newer than
 * the installed build. openPatchDefinition resets the shared static collections, reads the whole
 * file into a string and parses it. It then walks the children of every patch element in document
 * order. Version, compile and exclude children set the values that later x children are checked
 * against, so they must come before them. Each accepted x entry goes to patchCopyFile, which
 * copies files/<compile>/<name> over the file of the same name under Form1.PATH.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Xml.Serialization; 
using System.Xml; 

namespace Patch
{
	public class XML
	{
		static String xml_text;
		public static Dictionary	<String, String> varx;

		public static Dictionary	<String, String> tt;
		public static ArrayList 					pxml_tag;
		public static ArrayList 					pxml_value;
		public static ArrayList 					pxml_attr;
		public static Dictionary	<String, String> pxml_attr_s;
		public static Dictionary	<String, int>	pxml_index;
		
		public static bool low_flag = false;
		
		
		public static List<String> 		ClassList1;
		public static List<String> 		LexicalModes;
		public static int			    lexicalMode = 1;
		public static Dictionary	<String, int>	ClassStack;

		static String PatchID;
		static String PatchDate;
		static String PatchForVersion;
		static String PatchForCompile;
		static String PatchExclude;
		static String PatchTarget;
		static String PatchCommand;

		static void XML_class()
		{
		}
		
		public static void openPatchDefinition(string name)
		{
			string spath=name+".xml";
			Console.WriteLine("OPD "+spath);
			
			FileInfo fin = new FileInfo(spath);
			
			varx	= new Dictionary<String, String>();
			tt		= new Dictionary<String, String>();
			pxml_tag		= new ArrayList();
			pxml_value		= new ArrayList();
			pxml_attr		= new ArrayList();
			pxml_attr_s		= new Dictionary<String, String>();
			pxml_index		= new Dictionary<String, int>();
			
			ClassList1		= new List<String>();
			LexicalModes	= new List<String>();
			ClassStack		= new Dictionary<String, int>();

			StreamReader reader	= fin.OpenText();
			xml_text			= "";
			
			string line;
		    do 
		    {
		        line = reader.ReadLine();
				xml_text	+= line + "\n";
		    } while(line != null);
		      
			reader.Close();
			
			XmlDocument doc = new XmlDocument();
			// With the resolver set to null, the parser does not fetch external entities or DTDs.
			doc.XmlResolver = null;
					
			doc.LoadXml(xml_text);
			
			XmlNodeList PatchList = doc.GetElementsByTagName("patch");
			foreach (XmlNode Patch in PatchList)
			{
				PatchID = Patch.Attributes["id"].Value;
				PatchDate = Patch.Attributes["date"].Value;
				PatchExclude = "-1";		// without an exclude, no build is too old
				
				XmlNodeList TagList = Patch.ChildNodes;
				foreach (XmlNode Tag in TagList)
				{
					if (Tag.Name.Equals("version"))
					{
						PatchForVersion = Tag.FirstChild.Value;
					}
					if (Tag.Name.Equals("compile"))
					{
						PatchForCompile = Tag.FirstChild.Value;
					}
					if (Tag.Name.Equals("exclude"))
					{
						PatchExclude = Tag.FirstChild.Value;
					}
					
					if (Tag.Name.Equals("x"))
					{
						// Int32.Parse throws on a missing or non-numeric value, which stops
						// processing of the rest of the definition.
						int patch = Int32.Parse(PatchForCompile);
						int inst  = Int32.Parse(Form1.InstCompile);
						int skip  = Int32.Parse(PatchExclude);
						
						// Installed builds at or below the exclude number are too old. For
						// example, with exclude 100 and installed 100, nothing is copied and
						// low_flag is set instead.
						if(inst <= skip)
						{
							low_flag = true;
						}
						else
						{	
							if(PatchForVersion.Equals(Form1.InstMajor))
							{
								// Only newer patches apply: compile 105 against installed 103
								// copies the file, while 103 against 103 is skipped.
								if(patch>inst)
								{
									PatchTarget  = Tag.FirstChild.Value;
									PatchCommand = Tag.Attributes["cmd"].Value;
									
									bool worked;
									
									if(PatchCommand.Equals("cp"))
									{
										worked = patchCopyFile(PatchForCompile, PatchTarget);
									}
									else
									{
										// Any cmd other than cp is reported as a failed patch.
										worked = false;
									}
									if(!worked)
									{
										MessageBox.Show(		"Patch Failed: Ver="+PatchForVersion
														+	" Compile="+PatchForCompile
														+	" Date="+PatchDate
														+	" File="+PatchTarget
														+	" Func="+PatchCommand); 
									}
								}
							}
						}
					}		
				}			
			}
			return;

		}	

		public static bool patchCopyFile(String patchDir, String fname)
		{
			
			// The copy overwrites the installed file, and any exception, such as a missing source
			// under files, becomes a false result.
			String files_path	= Form1.PATH+"/"+fname;
			String patch_path   = "files/"+patchDir+"/"+fname;

			try
			{
				FileInfo patchFile = new FileInfo(patch_path);
				patchFile.CopyTo(files_path, true);
				Console.WriteLine("Copying "+patch_path+" to "+files_path);
				
			}
			catch (Exception)
			{
				return(false);
			}	
			return(true);
		}

	}
}
