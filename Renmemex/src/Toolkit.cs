/*
 * Holds one language's dictionary in static maps keyed by record position, and mirrors every edit
 * into fixed-width files under Form1.PATH+"db/"+language. DbLoadData fills the nine column maps
 * and the lookup keys from master/database.db, which uses 1024-byte records. It fills the lesson
 * column from the current textbook's profile.db, which uses 32-byte records. Editors put field
 * values into saveTemp and call SaveEntry, which appends or overwrites through DbSaveData;
 * DelEntry moves the last entry into the deleted slot and cuts one record off every file. Each
 * writer keeps master record n, profile record n and map key n on the same entry.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Renmemex
{
	public class Toolkit
	{
		/// <summary>
		/// Re-entry guard for DbLoadData: it is set while loading and cleared at the end, so a call
		/// made during a load returns at once.
		/// </summary>
		public static bool FLAG_DB_OPEN = false;

		/// <summary>
		/// One map per field, keyed by position 0..maxDictionary-1: Srl holds field 0 (the serial),
		/// Idx 1, Eng 2, Frq 3, Cls1 4, Crc 6, Hnt 7 and Fmt 8, while Cls2 holds the lesson taken
		/// from profile.db.
		/// </summary>
		public static Dictionary<int,string> Srl;
		public static Dictionary<int,string> Idx;
		public static Dictionary<int,string> Eng;
		public static Dictionary<int,string> Frq;
		public static Dictionary<int,string> Cls1;
		public static Dictionary<int,string> Cls2;
		public static Dictionary<int,string> Crc;
		public static Dictionary<int,string> Hnt;
		public static Dictionary<int,string> Fmt;

		/// <summary>
		/// Each record's lookup key is its transliterated form, index text and serial joined with
		/// ':'. Lst maps key to position, rLst maps position to key, and wordList holds the keys
		/// sorted, so its order follows the transliterated form first.
		/// </summary>
		public static Dictionary<string,int> Lst;
		public static Dictionary<int,string> rLst;
		/// <summary>
		/// These map the field-0 serial both ways; when a serial repeats on disk, it ends up
		/// pointing at the last record that carries it.
		/// </summary>
		public static Dictionary<string,int> Serial2Index;
		public static Dictionary<int,string> Index2Serial;
		public static List<string> wordList;

		private static byte[] ByteArray;
		private static byte[] ByteArray2;
		private static Stream inFile3;
		private static Stream inFile2;
		private static Stream inFile;
		/// <summary>
		/// Number of records loaded, which is also the position a new entry is appended at.
		/// </summary>
		public static int maxDictionary;
		public static int tmppointer;

		/// <summary>
		/// Longest length, in characters, seen for each column; these values only ever grow, on
		/// load and on save.
		/// </summary>
		public static int maxl_srl=0;
		public static int maxl_idx=0;
		public static int maxl_eng=0;
		public static int maxl_frq=0;
		public static int maxl_cls1=0;
		public static int maxl_cls2=0;
		public static int maxl_crc=0;
		public static int maxl_hnt=0;
		public static int maxl_fmt=0;

		/// <summary>
		/// A master record takes RecordSize+1 = 1024 bytes on disk and a profile record
		/// RecordSize2+1 = 32, the last byte being the newline padString puts there.
		/// </summary>
		public static int RecordSize = 1023;
		public  static int RecordSize2 = 31;

		/// <summary>
		/// Position that SaveEntry writes to; -1 means append a new entry.
		/// </summary>
		public static int saveIndex = -1;
		/// <summary>
		/// Set to 1 while a new entry is being saved, which tells DbSaveData to write a profile
		/// record into every textbook rather than just the current one.
		/// </summary>
		public static int FLAG_NEWENTRY = 0;
		/// <summary>
		/// Tab separates fields and newline ends a record, so both are stripped from saved values.
		/// </summary>
		public static char[] cWhiteSpace = new char[] {'\n','\t'};
		public static string language = "undef";
		/// <summary>
		/// Current textbook folder: it picks which profile.db supplies lessons and where ReadTab
		/// and SaveTab look.
		/// </summary>
		public static string tb = "default";
		/// <summary>
		/// Scratch record that callers fill before SaveEntry, DelEntry or DbSaveData, with slots
		/// 0..8 lining up with the column maps. Joining all ten slots leaves a trailing tab, so on
		/// reload the padding lands in a tenth field.
		/// </summary>
		public static string[] saveTemp = new string[10];

		/// <summary>
		/// Trims first, then needs at least one character, each passing Char.IsDigit: " 42 " is
		/// true, while "4 2", "" and null are false. Char.IsDigit also accepts non-ASCII decimal
		/// digits.
		/// </summary>
		public static bool IsAllDigits(string sRaw)
		{
			if(sRaw==null) return false;
			if(sRaw.Length==0) return false;
			string s=sRaw.Trim();
			if(s.Length==0) return false;
			for(int inx=0;inx<s.Length;++inx)
			{
				if(!Char.IsDigit(s[inx])) return false;
			}
			return true;
		}
		public static void DbLoadData(string langua)
		{
			if(FLAG_DB_OPEN) return;
			FLAG_DB_OPEN = true;
			
			string transliterated;

			string[] parameter;
			int cnt=0;
			int count;
			int rl;
			int inx;
			string w;
			int i;
			string snum;

			UTF8Encoding utf8 = new UTF8Encoding();
			maxl_srl=0;
			maxl_cls2=maxl_cls1=maxl_frq=maxl_eng=maxl_idx=0;
			maxl_fmt=maxl_hnt=maxl_crc=0;

			language = langua;
			PLS.openLangDefinition(language);

			
			Srl = new Dictionary<int,string>();
			Idx = new Dictionary<int,string>();
			Eng = new Dictionary<int,string>();
			Frq = new Dictionary<int,string>();
			Cls1 = new Dictionary<int,string>();
			Cls2 = new Dictionary<int,string>();
			Crc = new Dictionary<int,string>();
			Hnt = new Dictionary<int,string>();
			Fmt = new Dictionary<int,string>();

			Lst = new Dictionary<string,int>();
			rLst = new Dictionary<int,string>();
			Serial2Index = new Dictionary<string,int>();
			Index2Serial = new Dictionary<int,string>();
			wordList=new List<string>();
			// The maps are created before the size check, so an empty database leaves empty maps
			// rather than null ones.
			ByteArray=new byte[RecordSize+1];
			inFile=new FileStream(Form1.PATH+"db/"+langua+"/master/database.db",
			                      FileMode.Open,
			                      FileAccess.ReadWrite);
			count=(int)inFile.Length;
			// Integer division drops any partial trailing record: 3100 bytes give 3 records.
			rl=count / (RecordSize + 1);
			// A file shorter than one record holds no entries, and the profile file is then not
			// opened at all.
			if(inFile.Length<=RecordSize)
			{
				inFile.Close();
				maxDictionary=0;
				FLAG_DB_OPEN = false;
				return;
			}
			Console.WriteLine("Loading Database A");
			for(inx=0;inx<rl;++inx)
			{
				inFile.Seek(cnt,SeekOrigin.Begin);
				inFile.Read(ByteArray,0,RecordSize+1);
				cnt+=(RecordSize+1);
				// The whole 1024-byte record is decoded, and its padding and newline fall into the
				// field after Fmt, so fields 0..8 come out without them. A record with fewer than
				// nine fields makes the parameter indexing below throw.
				w=utf8.GetString(ByteArray);
				parameter=w.Split('\t');
				try
				{
					Srl.Remove(inx);
					Idx.Remove(inx);
					Eng.Remove(inx);
					Frq.Remove(inx);
					Cls1.Remove(inx);
					Cls2.Remove(inx);
					Crc.Remove(inx);
					Hnt.Remove(inx);
					Fmt.Remove(inx);
				}
				catch {}
				if(parameter[0].Length>maxl_srl) maxl_srl=parameter[0].Length;
				if(parameter[1].Length>maxl_idx) maxl_idx=parameter[1].Length;
				if(parameter[2].Length>maxl_eng) maxl_eng=parameter[2].Length;
				if(parameter[3].Length>maxl_frq) maxl_frq=parameter[3].Length;
				if(parameter[4].Length>maxl_cls1) maxl_cls1=parameter[4].Length;
				if(parameter[5].Length>maxl_cls2) maxl_cls2=parameter[5].Length;
				if(parameter[6].Length>maxl_crc) maxl_crc=parameter[6].Length;
				if(parameter[7].Length>maxl_hnt) maxl_hnt=parameter[7].Length;
				if(parameter[8].Length>maxl_fmt) maxl_fmt=parameter[8].Length;
				Srl.Add(inx,parameter[0]);
				Idx.Add(inx,parameter[1]);
				Eng.Add(inx,parameter[2]);
				Frq.Add(inx,parameter[3]);
				Cls1.Add(inx,parameter[4]);
				// Field 5 of the master record is not loaded; Cls2 is filled from the profile file
				// below.
				Crc.Add(inx,parameter[6]);
				Hnt.Add(inx,parameter[7]);
				Fmt.Add(inx,parameter[8]);
				// The key's first part is PLS.PLS_Transtable of the index text when
				// PLS_graphic_flag is 0, else the index text itself. Every place that rebuilds a
				// key repeats this rule, because Lst lookups need an exact match.
				if (PLS.PLS_graphic_flag == 0)
					transliterated = PLS.PLS_Transtable(parameter[1]);
				else
					transliterated = parameter[1];
				w=transliterated+":"+parameter[1]+":"+parameter[0];
				try
				{
					// Dropping any earlier entry with the same key or serial keeps the Adds below
					// from throwing on duplicates; the later record then wins in Lst and
					// Serial2Index.
					rLst.Remove(inx);
					Lst.Remove(w);
					wordList.Remove(w);
					Serial2Index.Remove(parameter[0]);
					Index2Serial.Remove(inx);
					
				}
				catch {}
				rLst.Add(inx,w);
				Lst.Add(w,inx);
				Serial2Index.Add(parameter[0],inx);
				Index2Serial.Add(inx,parameter[0]);
				wordList.Add(w);
				maxDictionary=rl;
			}
			wordList.Sort();
			inFile.Close();

			Console.WriteLine("Loading Database B");
			inFile2=new FileStream(Form1.PATH+"db/"+langua+"/"+tb+"/profile.db",
			                      FileMode.Open,
			                      FileAccess.ReadWrite);
			cnt=0;
			ByteArray2=new byte[RecordSize2+1];
			// Profile record inx is paired with master record inx, so both files must list entries
			// in the same order. Each profile record holds the serial, then the lesson.
			for(inx=0;inx<rl;++inx)
			{
				inFile2.Seek(cnt,SeekOrigin.Begin);
				inFile2.Read(ByteArray2,0,RecordSize2+1);
				cnt+=(RecordSize2+1);
				w=utf8.GetString(ByteArray2);

				Console.Write("Pre: ");
				parameter=w.Split('\t');
				snum=Index2Serial[inx];
				Console.WriteLine("Sanity Check: Index={0} srl={1} profil={2}",inx.ToString(),snum,parameter[0]);
				// This lookup throws KeyNotFoundException when the profile's serial is unknown to
				// the master; the lesson is still stored by position, not by this serial.
				i=Serial2Index[parameter[0]];
				if(parameter[1].Length>maxl_cls2) maxl_cls2=parameter[1].Length;
				Cls2.Add(inx,parameter[1]);
			}
			inFile2.Close();
			FLAG_DB_OPEN = false;
			return;
		}
		/// <summary>
		/// Cleans and checks saveTemp, writes it as master record pointer along with its profile
		/// record or records, then replaces position pointer in every map. When a check fails it
		/// shows a message box and returns false before any file is touched.
		/// </summary>
		public static bool DbSaveData(int pointer)
		{
			string w;
			string[] parts,correct,failed;int value,i;
			string s, transliterated;

			byte[] record;
			byte[] profileRecord,emptyProfileRecord;

			FileStream f;
			BinaryWriter bw;
			string fSource;
			FileInfo fInfo;
			StreamReader sReader;
			string data;
			string[] textbooks;

			if(Form1.DEBUG>=1)
				Console.WriteLine("RecordID "+pointer.ToString());

			if(Form1.DEBUG>=1)
				Console.WriteLine("DBSAVEDATA 0");
			// Strips newlines and tabs, which would break record framing; every slot from 0 to 8
			// must be non-null.
			saveTemp[0]=RemoveSpecialChars(saveTemp[0], cWhiteSpace);
			saveTemp[1]=RemoveSpecialChars(saveTemp[1], cWhiteSpace);
			saveTemp[2]=RemoveSpecialChars(saveTemp[2], cWhiteSpace);
			saveTemp[3]=RemoveSpecialChars(saveTemp[3], cWhiteSpace);
			saveTemp[4]=RemoveSpecialChars(saveTemp[4], cWhiteSpace);
			saveTemp[5]=RemoveSpecialChars(saveTemp[5], cWhiteSpace);
			saveTemp[6]=RemoveSpecialChars(saveTemp[6], cWhiteSpace);
			saveTemp[7]=RemoveSpecialChars(saveTemp[7], cWhiteSpace);
			saveTemp[8]=RemoveSpecialChars(saveTemp[8], cWhiteSpace);
			

			if(!IsAllDigits(saveTemp[3]))
			{
				MessageBox.Show("Invalid Input: Frequency data must be a numeric string.");
				return false;
			}

			if(!IsAllDigits(saveTemp[5])&&!saveTemp[5].Equals(""))
			{
				MessageBox.Show("Invalid Input: Lesson data must be a numeric or an empty string.");
				return false;
			}

			// Crc has the form "c,c,c:f,f,f:n": three counts, three more counts, then one digit.
			// Too few parts or commas, or a value that is not a number, makes the indexing or
			// int.Parse throw.
			parts=saveTemp[6].Split(':');
			correct=parts[0].Split(',');
			failed=parts[1].Split(',');
			if(Form1.DEBUG>=1)
				Console.WriteLine("DBSAVEDATA 1a");
			// Each count is clamped to two digits: 7 gives "07" and 123 gives "99", while -3 first
			// becomes "0-3", whose length then forces "00".
			for(i=0;i<3;++i)
			{
				s=correct[i];
				value=int.Parse(s);
				if(value<0) s="00";
				if(value<10) { s=value.ToString();s="0"+s; }
				if(value>99) s="99";
				if(s.Length!=2) s="00";
				correct[i]=s;
				s=failed[i];
				value=int.Parse(s);
				if(value<0) s="00";
				if(value<10) { s=value.ToString();s="0"+s; }
				if(value>99) s="99";
				if(s.Length!=2) s="00";
				failed[i]=s;
			}
			if(Form1.DEBUG>=1)
				Console.WriteLine("DBSAVEDATA 1c");
			// The last part is clamped to one digit: 12 gives "9" and -1 gives "0".
			s=parts[2];
			value=int.Parse(s);
			if(value<0) s="0";
			if(value>9) s="9";
			if(s.Length!=1) s="0";
			parts[2]=s;
			parts[0]=String.Join(",",correct);
			parts[1]=String.Join(",",failed);
			saveTemp[6]=String.Join(":",parts);
			
			if(Form1.DEBUG>=1)
				Console.WriteLine("DBSAVEDATA 1d : "+saveTemp[6]);
			s=String.Join("\t",saveTemp);
			// Rejecting anything over 1023 UTF-8 bytes means padString never truncates, so the
			// 1024th byte stays the newline.
			if(Encoding.UTF8.GetByteCount(s)>RecordSize)
			{
				MessageBox.Show(String.Format("Error: Cannot save. Max size of entry must be less than {0} bytes.",RecordSize.ToString()));
				return false;
			}
			
			record=padString(s,RecordSize);

			s=saveTemp[0]+"\t"+saveTemp[5]+"\t";
			if(Encoding.UTF8.GetByteCount(s)>RecordSize2)
			{
				MessageBox.Show(String.Format("Error: Cannot save. Max size of profile entry must be less than {0} bytes.",RecordSize2.ToString()));
				return false;
			}
			profileRecord=padString(s,RecordSize2);
			// Other textbooks get the same serial with an empty lesson, which keeps their profile
			// files the same length and order as the master.
			s=saveTemp[0]+"\t\t";
			emptyProfileRecord=padString(s,RecordSize2);


			if(Form1.DEBUG>=1)
				Console.WriteLine("DBSAVEDATA 1f");
			f=new FileStream(Form1.PATH+"db/"+language+"/master/database.db",
			                 FileMode.OpenOrCreate,
			                 FileAccess.ReadWrite);
			bw = new BinaryWriter(f);	
			// Offset is pointer*1024; for a new entry pointer equals maxDictionary, which is the
			// end of a fully loaded file.
			bw.Seek((RecordSize+1)*pointer, SeekOrigin.Begin);
			bw.Write(record);
			f.Close();
			// The first line of textbook_list.txt lists textbook folders separated by commas. A
			// new entry must grow every one of their profile.db files, while an edit only rewrites
			// the current textbook's lesson.
			if(FLAG_NEWENTRY==1)
			{
				fSource = Form1.PATH+"db/"+language+"/textbook_list.txt";
				fInfo = new FileInfo(fSource);
				sReader = fInfo.OpenText();
				data = sReader.ReadLine();
				sReader.Close();
				textbooks=data.Split(',');
				foreach(string tb0 in textbooks)
				{
					f=new FileStream(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db",
					                 FileMode.OpenOrCreate,
					                 FileAccess.ReadWrite);
					bw = new BinaryWriter(f);	
					bw.Seek((RecordSize2+1)*pointer, SeekOrigin.Begin);
					if(tb.Equals(tb0))
					{
						bw.Write(profileRecord);
					}
					else
					{
						bw.Write(emptyProfileRecord);
					}
					f.Close();
				}
			}
			else
			{
				f=new FileStream(Form1.PATH+"db/"+language+"/"+tb+"/profile.db",
				                 FileMode.OpenOrCreate,
				                 FileAccess.ReadWrite);
				
				bw = new BinaryWriter(f);	
				bw.Seek((RecordSize2+1)*pointer, SeekOrigin.Begin);
				bw.Write(profileRecord);
				f.Close();
			}
			FLAG_NEWENTRY=0;
			
			// Remove followed by Add replaces the slot whether or not it already existed.
			Srl.Remove(pointer);
			Idx.Remove(pointer);
			Eng.Remove(pointer);
			Frq.Remove(pointer);
			Cls1.Remove(pointer);
			Cls2.Remove(pointer);
			Crc.Remove(pointer);
			Hnt.Remove(pointer);
			Fmt.Remove(pointer);
			Srl.Add(pointer,saveTemp[0]);
			Idx.Add(pointer,saveTemp[1]);
			Eng.Add(pointer,saveTemp[2]);
			Frq.Add(pointer,saveTemp[3]);
			Cls1.Add(pointer,saveTemp[4]);
			Cls2.Add(pointer,saveTemp[5]);
			Crc.Add(pointer,saveTemp[6]);
			Hnt.Add(pointer,saveTemp[7]);
			Fmt.Add(pointer,saveTemp[8]);
			
			if (PLS.PLS_graphic_flag == 0)
				transliterated = PLS.PLS_Transtable(saveTemp[1]);
			else
				transliterated = saveTemp[1];
			
			w=transliterated+":"+saveTemp[1]+":"+saveTemp[0];
			// The old key must exist in rLst; for a new entry, SaveEntry added it with the
			// uncleaned values, which this replaces. Lst.Add throws if another record already has
			// the new key.
			string key=rLst[pointer];		
			rLst.Remove(pointer);
			Lst.Remove(key);
			wordList.Remove(key);
			rLst.Add(pointer,w);
			Lst.Add(w,pointer);
			wordList.Add(w);
			
			// Dropping the old serial first lets a changed serial be saved; a serial already held
			// by another record makes the Add throw.
			Serial2Index.Remove(Index2Serial[pointer]);
			Index2Serial.Remove(pointer);
			Serial2Index.Add(saveTemp[0],pointer);
			Index2Serial.Add(pointer,saveTemp[0]);
			
			if(saveTemp[0].Length>maxl_srl) maxl_srl=saveTemp[0].Length;
			if(saveTemp[1].Length>maxl_idx) maxl_idx=saveTemp[1].Length;
			if(saveTemp[2].Length>maxl_eng) maxl_eng=saveTemp[2].Length;
			if(saveTemp[3].Length>maxl_frq) maxl_frq=saveTemp[3].Length;
			if(saveTemp[4].Length>maxl_cls1) maxl_cls1=saveTemp[4].Length;
			if(saveTemp[5].Length>maxl_cls2) maxl_cls2=saveTemp[5].Length;
			if(saveTemp[6].Length>maxl_crc) maxl_crc=saveTemp[6].Length;
			if(saveTemp[7].Length>maxl_hnt) maxl_hnt=saveTemp[7].Length;
			if(saveTemp[8].Length>maxl_fmt) maxl_fmt=saveTemp[8].Length;
			wordList.Sort();
			return true;
		}
		/// <summary>
		/// Appends saveTemp as a new entry when saveIndex is -1 and otherwise overwrites position
		/// saveIndex, returning "success" or "FAILED".
		/// </summary>
		public static string SaveEntry()
		{
			string transliterated, s;

			if(Form1.DEBUG>=1)
				Console.WriteLine("SaveEntry {0}",saveIndex);

			Console.WriteLine("SaveEntry saveIndex=={0} FLAG_NEWENTRY=={1}",saveIndex.ToString(),FLAG_NEWENTRY.ToString());
			// Repeats the checks in DbSaveData so that a bad value fails before any map is
			// changed.
			if(!IsAllDigits(saveTemp[3]))
			{
				MessageBox.Show("Invalid Input: Frequency data must be a numeric string.");
				return "FAILED";
			}

			if(!IsAllDigits(saveTemp[5])&&!saveTemp[5].Equals(""))
			{
				MessageBox.Show("Invalid Input: Lesson data must be a numeric or an empty string.");
				return "FAILED";
			}
			
			if(saveIndex==-1)
			{
				// Hard cap that keeps positions within 0..3199.
				if(maxDictionary>=3200)
				{
					MessageBox.Show("Sorry, the number of entries in the dictionary cannot exceed 3200.");
					return "FAILED";
				}
				// The new entry is added provisionally at position maxDictionary; a serial or key
				// already in use makes these Adds throw.
				Srl.Add(maxDictionary,saveTemp[0]);
				Idx.Add(maxDictionary,saveTemp[1]);
				Eng.Add(maxDictionary,saveTemp[2]);
				Frq.Add(maxDictionary,saveTemp[3]);
				Cls1.Add(maxDictionary,saveTemp[4]);
				Cls2.Add(maxDictionary,saveTemp[5]);
				Crc.Add(maxDictionary,saveTemp[6]);
				Hnt.Add(maxDictionary,saveTemp[7]);
				Fmt.Add(maxDictionary, saveTemp[8]);
				if (PLS.PLS_graphic_flag == 0)
					transliterated = PLS.PLS_Transtable(saveTemp[1]);
				else
					transliterated = saveTemp[1];
				s=transliterated+":"+saveTemp[1]+":"+saveTemp[0];
				rLst.Add(maxDictionary,s);
				Lst.Add(s,maxDictionary);
				wordList.Add(s);
				Serial2Index.Add(saveTemp[0],maxDictionary);
				Index2Serial.Add(maxDictionary,saveTemp[0]);


				FLAG_NEWENTRY=1;

				bool saved=false;
				try
				{
					// maxDictionary grows only after a successful save. The reload in finally also
					// runs when DbSaveData throws, and the exception then propagates.
					saved=DbSaveData(maxDictionary);
				}
				finally
				{
					// Not saved: the maps go back to the database on disk
					if(!saved) { FLAG_NEWENTRY=0; DbLoadData(language); }
				}
				if(!saved) return "FAILED";
				maxDictionary=maxDictionary+1;
			}
			else
			{
				if(!DbSaveData(saveIndex)) return "FAILED";
			}
			return "success";
		}
		/// <summary>
		/// Deletes the entry whose serial and index text are in saveTemp[0] and saveTemp[1] by
		/// moving the last entry into its slot, then cuts one record off the master and each
		/// textbook's profile file. With 5 entries, deleting position 1 copies position 4 into 1
		/// and keeps records 0..3.
		/// </summary>
		public static void DelEntry()
		{
			int i;

			FileStream inFile,inFile2;
			FileInfo fInfo;
			BinaryWriter bw;

			i=0;
			string serial=saveTemp[0];
			string index=saveTemp[1];
			int k=maxDictionary-1;
			string transliterated;
			if (PLS.PLS_graphic_flag == 0)
				transliterated = PLS.PLS_Transtable(index);
			else
				transliterated = index;

			string w=transliterated+":"+index+":"+serial;
			// Throws KeyNotFoundException unless saveTemp holds the stored serial and index text
			// exactly.
			int j=Lst[w];
			
			string fSource;
			StreamReader sReader;
			string data;
			string[] textbooks;
			string s;
			string v;
			byte[] record;
			// k is the largest index; j is the index of what we need to delete

			Console.WriteLine("max pointer {0} pointer to delete {1}",k,j);

			if(j!=k)
			{
				Srl[j]=Srl[k];
				Idx[j]=Idx[k];
				Eng[j]=Eng[k];
				Frq[j]=Frq[k];
				Cls1[j]=Cls1[k];
				Cls2[j]=Cls2[k];
				Crc[j]=Crc[k];
				Hnt[j]=Hnt[k];
				Fmt[j]=Fmt[k];

				// The master copy leaves field 5 empty because lessons live in the profile files;
				// the ten slots give the same trailing tab that saving writes.
				string[] parameter=new string[10] {Srl[j],Idx[j],Eng[j],Frq[j],Cls1[j],"",Crc[j],Hnt[j],Fmt[j],""};

				if (PLS.PLS_graphic_flag == 0)
					v = PLS.PLS_Transtable(Idx[k]);
				else
					v = Idx[k];
				// Key of the moved record, taken from position k, whose values now equal those at
				// j; it replaces both the deleted key and its own old position.
				s=v+":"+Idx[k]+":"+Srl[k];
				rLst.Remove(j);
				rLst.Remove(k);
				Lst.Remove(w);
				Lst.Remove(s);
				// Only the deleted key leaves wordList; the moved record keeps its key, and since
				// nothing is added the list stays sorted.
				wordList.Remove(w);
				rLst.Add(j,s);
				Lst.Add(s,j);
				Serial2Index[Srl[j]]=j;
				Index2Serial[j]=Srl[j];
				
				data=string.Join("\t",parameter);
				record=padString(data,RecordSize);

				inFile=new FileStream(Form1.PATH+"db/"+language+"/master/database.db",
				                      FileMode.Open,
				                      FileAccess.ReadWrite);
				bw = new BinaryWriter(inFile);	
				bw.Seek(j*(RecordSize+1), SeekOrigin.Begin);
				bw.Write(record);
				inFile.Close();

				fSource = Form1.PATH+"db/"+language+"/textbook_list.txt";
				fInfo = new FileInfo(fSource);
				sReader = fInfo.OpenText();
				data = sReader.ReadLine();
				sReader.Close();
				textbooks=data.Split(',');
				// Byte offset of profile record k, reused for each textbook so that its lesson
				// record is copied into slot j.
				i=(RecordSize2+1)*k;
				Console.WriteLine("Pointers "+k+" > "+j );
				ByteArray2=new byte[RecordSize2+1];
				foreach(string tb0 in textbooks)
				{
					inFile3=new FileStream(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db",
					                       FileMode.Open,
					                       FileAccess.ReadWrite);

					inFile3.Seek(i,SeekOrigin.Begin);
					inFile3.Read(ByteArray2,0,RecordSize2+1);
					inFile3.Close();
					inFile2=new FileStream(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db",
					                       FileMode.OpenOrCreate,
					                       FileAccess.ReadWrite);
					
					bw = new BinaryWriter(inFile2);	
					bw.Seek(j*(RecordSize2+1), SeekOrigin.Begin);
					bw.Write(ByteArray2);
					inFile2.Close();
				}
			}
			else
			{
				rLst.Remove(j);
				Lst.Remove(w);
				wordList.Remove(w);
			}
			
			// Removes the deleted serial. Position k now holds either a copy of j or the deleted
			// record, so its slots go.
			Serial2Index.Remove(serial);
			Index2Serial.Remove(k);
			Srl.Remove(k);
			Idx.Remove(k);
			Eng.Remove(k);
			Frq.Remove(k);
			Cls1.Remove(k);
			Cls2.Remove(k);
			Crc.Remove(k);
			Hnt.Remove(k);
			Fmt.Remove(k);
			
			ByteArray=new byte[RecordSize+1];
			inFile=new FileStream(Form1.PATH+"db/"+language+"/master/database.db",
			                      FileMode.Open,
			                      FileAccess.Read);
			FileStream inFile4=new FileStream(Form1.PATH+"db/"+language+"/master/database.db.new",
			                                  FileMode.Create,
			                                  FileAccess.Write);
			bw = new BinaryWriter(inFile4);	
			// Copying the first k records to database.db.new and then over database.db drops the
			// last record: 5 records at 5120 bytes become 4096. CopyTo leaves the .new file
			// behind.
			for(i=0;i<k;++i)
			{
				inFile.Seek(i*(RecordSize+1),SeekOrigin.Begin);
				inFile.Read(ByteArray,0,RecordSize+1);

				bw.Seek(0, SeekOrigin.End);
				bw.Write(ByteArray);
			}
			inFile.Close();
			inFile4.Close();
			maxDictionary=maxDictionary-1;
			fInfo = new FileInfo(Form1.PATH+"db/"+language+"/master/database.db.new");
			fInfo.CopyTo(Form1.PATH+"db/"+language+"/master/database.db",true);
		
			

			fSource = Form1.PATH+"db/"+language+"/textbook_list.txt";
			fInfo = new FileInfo(fSource);
			sReader = fInfo.OpenText();
			data = sReader.ReadLine();
			sReader.Close();
			textbooks=data.Split(',');
			// Each textbook's profile.db is cut to k records the same way.
			foreach(string tb0 in textbooks)
			{
				ByteArray=new byte[RecordSize2+1];
				inFile=new FileStream(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db",
				                      FileMode.Open,
				                      FileAccess.Read);
				FileStream inFile5=new FileStream(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db.new",
				                                  FileMode.Create,
				                                  FileAccess.Write);

				bw = new BinaryWriter(inFile5);
				for(i=0;i<k;++i)
				{
					inFile.Seek(i*(RecordSize2+1),SeekOrigin.Begin);
					inFile.Read(ByteArray,0,RecordSize2+1);

					bw.Seek(0, SeekOrigin.End);
					bw.Write(ByteArray);
				}
				inFile.Close();
				inFile5.Close();
				fInfo = new FileInfo(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db.new");
				fInfo.CopyTo(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db",true);
				
			}



			if(Form1.F6!=null && !Form1.F6.IsDisposed) Form1.F6.unButton();
		}

		/// <summary>
		/// Takes the UTF-8 bytes of fdata cut to size, fills with spaces up to size, and sets byte
		/// size to a newline, giving size+1 bytes in all. "ab" with size 31 gives 'a', 'b', 29
		/// spaces, then '\n' at index 31.
		/// </summary>
		private static byte[] padString(string fdata, int size)
		{
			UTF8Encoding utf8 = new UTF8Encoding();
			byte[] bytes;
			byte[] padded;
			int i,len;
			
			bytes=utf8.GetBytes(fdata);
			padded=new byte[size+1];
			len = (bytes.Length<size+1)?bytes.Length:size;

			for(i=0;i<len;++i)
			{
				padded[i]=bytes[i];
			}

			// Pad blanks with 32
			for(i=len;i<=size;++i)
			{
				padded[i]=32;
			}
			padded[size]=10;
			return padded;
		}
		/// <summary>
		/// Rewrites the whole master file from the maps with every Crc set to zero counts, both in
		/// memory and on disk. It uses saveTemp as scratch, so any pending edit there is
		/// overwritten, and every position from 0 to maxDictionary-1 must be present.
		/// </summary>
		public static void ResetCounters()
		{
			int i;
			FileStream inFile4=new FileStream(Form1.PATH+"db/"+language+"/master/database.db.new",
			                                  FileMode.Create,
			                                  FileAccess.Write);
			BinaryWriter bw = new BinaryWriter(inFile4);	
			string w;
			byte[] record;

			for(i=0;i<maxDictionary;++i)
			{
				saveTemp[0]=Srl[i];
				saveTemp[1]=Idx[i];
				saveTemp[2]=Eng[i];
				saveTemp[3]=Frq[i];
				saveTemp[4]=Cls1[i];
				saveTemp[5]=Cls2[i];
				// Unlike DelEntry, this writes the lesson into field 5, which loading ignores.
				saveTemp[6]=Crc[i]="00,00,00:00,00,00:0";
				saveTemp[7]=Hnt[i];
				saveTemp[8]=Fmt[i];
				w=String.Join("\t",saveTemp);
				record=padString(w,RecordSize);
				bw.Seek(0, SeekOrigin.End);
				bw.Write(record);
			}
			inFile4.Close();
			FileInfo fInfo = new FileInfo(Form1.PATH+"db/"+language+"/master/database.db.new");
			fInfo.CopyTo(Form1.PATH+"db/"+language+"/master/database.db",true);

		}
		/// <summary>
		/// Reads a file relative to the current textbook's folder.
		/// </summary>
		public static string ReadTab(string file)
		{
			string file1;
			string result;
			file1=Toolkit.tb+"/"+file;
			result=ReadTab_A(file1);
			return result;
		}
		public static void SaveTab(string text,string file)
		{
			string file1;
			file1=Toolkit.tb+"/"+file;
			SaveTab_A(text,file1);
		}
		public static string ReadTab_A(string file)
		{
			UTF8Encoding utf8 = new UTF8Encoding();
			string data;
			FileInfo fInfo;
			string s_target;
			StreamReader sReader;
			Stream stIn;
			byte[] bytesToWrite;


			// Uses Form1.language, not this class's language field.
			s_target=Form1.PATH+"db/"+Form1.language+"/"+file;

			Console.WriteLine("ReadTab_A Reading "+file);
			try
			{
				// If the file cannot be read, it is created holding "1" and read again, so a first
				// read of a missing file returns "1". An existing empty file reads as null without
				// reaching that branch.
				fInfo = new FileInfo(s_target);
				sReader = fInfo.OpenText();   
				data=sReader.ReadLine();
				sReader.Close();
			}
			catch
			{
				fInfo = new FileInfo(s_target);
				stIn = fInfo.OpenWrite();
				bytesToWrite=utf8.GetBytes("1");
				stIn.Write(bytesToWrite, 0, bytesToWrite.Length);
				stIn.Flush();
				stIn.Close();
				sReader = fInfo.OpenText();
				data = sReader.ReadLine();
				sReader.Close();
			}

			Console.WriteLine("ReadTab_A Returning "+data);
			return data;

		}
		public static void SaveTab_A(string text,string file)
		{
			UTF8Encoding utf8 = new UTF8Encoding();
			string s_target;
			FileInfo fInfo;
			Stream stIn;
			byte[] bytesToWrite;

			s_target=Form1.PATH+"db/"+Form1.language+"/"+file;

			fInfo = new FileInfo(s_target);
			// OpenWrite does not truncate, so deleting first stops a shorter text from leaving old
			// bytes behind; Delete does not throw when the file is missing.
			fInfo.Delete();
			stIn = fInfo.OpenWrite();
			bytesToWrite=utf8.GetBytes(text);
			stIn.Write(bytesToWrite, 0, bytesToWrite.Length);
			stIn.Flush();
			stIn.Close();
		}
		/// <summary>
		/// Copies database.default and each textbook's profile.default over the live files. The
		/// maps are untouched and match the restored files only after DbLoadData runs again.
		/// </summary>
		public static void RestoreDefaults()
		{
			FileInfo fSource;
			FileInfo fInfo;
			StreamReader sReader;
			string s_target;
			string data;

			s_target=Form1.PATH+"db/"+language+"/master/database.default";
			fInfo = new FileInfo(s_target);
			
			fInfo.CopyTo(Form1.PATH+"db/"+language+"/master/database.db",true);
			s_target = Form1.PATH+"db/"+language+"/textbook_list.txt";
			fInfo = new FileInfo(s_target);
			sReader = fInfo.OpenText();
			data = sReader.ReadLine();
			sReader.Close();
			foreach (string tb0 in data.Split(','))
			{
				fSource = new FileInfo(Form1.PATH+"db/"+language+"/"+tb0+"/profile.default");
				fSource.CopyTo(Form1.PATH+"db/"+language+"/"+tb0+"/profile.db",true);
			}

		}
		public static void DbFilespec()
		{
			
		}
		public static void DbSet(int key, string vlu)
		{
			// Add throws when the key already exists.
			Eng.Add(key,vlu);
		}
		public static string DbGet(int key)
		{
			// Throws KeyNotFoundException for a missing key.
			return Eng[key];
		}

		/// <summary>
		/// Cuts out the first target character repeatedly until none remain, so "a\tb\nc" becomes
		/// "abc". A null input throws.
		/// </summary>
		public static string RemoveSpecialChars(string sInput, char[] cTargets)
		{
			string sTarget = sInput;
			string sLeft, sRight;
			
			while(true)
			{
				int iFirst = sTarget.IndexOfAny(cTargets);
				if(iFirst==-1) break;
				
				sLeft = sTarget.Substring(0,iFirst);
				sRight = sTarget.Substring(iFirst+1);
				sTarget = sLeft + sRight;
			}
			return sTarget;
		}
	}
}
