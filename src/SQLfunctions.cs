/*
 * Writes an SQL script to a file. The constructor opens the file and writes a banner. CreateTable
 * has to run before InsertInto, because it fills the shared column-name list that every INSERT
 * statement repeats. CloseFile ends the output.
 */
using System;
using System.IO;
using System.Collections;

namespace SQL_generator
{
	/// <summary>
	/// Summary description for SQLfunctions.
	/// </summary>
	public class SQLfunctions
	{
		private int iKolommen ; 
        private int iRows;
		private StreamWriter SQLFile;
        private string TABLENAME= "TabelX";
		/// <summary>
		/// Column names with backticks already doubled, filled by CreateTable and read by
		/// InsertInto.
		/// </summary>
		private ArrayList ar_Kolommen = new ArrayList();
		
		public SQLfunctions(string filename, string table, int kolommen, int rows)
		{
			iKolommen = kolommen;
            iRows = rows;
			SQLFile = new StreamWriter(filename);
            if(table!="")
            TABLENAME = table.Replace("`","``");
			SQLFile.WriteLine("##########################################");
			SQLFile.WriteLine("## Generated with SQL generator!\t##");
			SQLFile.WriteLine("## By Jan Voorbeeld.\t\t\t##");
			SQLFile.WriteLine("## http://sql-generator.example\t##");
			SQLFile.WriteLine("##########################################\r\n\r\n");            
		}

		public void CreateTable(System.Collections.ArrayList collumns, bool savetofile)
		{
			string sCreate = "CREATE TABLE `" + TABLENAME + "` (";
            string sData   = "";

			//create Table
            #region Create Table
			for(int i=0;i<(iKolommen);i++)
			{
			  sData = collumns[i].ToString();
              // Names are stored even when savetofile is false, so InsertInto can still list the
              // columns.
              ar_Kolommen.Add(sData.Replace("`","``"));
			}        

			if(iKolommen>0)
			{
				for(int i=0;i<(iKolommen);i++)
				{
					// The last column closes the statement; columns a and b give `a`
					// VARCHAR(100),\r\n`b` VARCHAR(100));
					if(i==(iKolommen-1))
					{														//laaste
                        sCreate = sCreate + "`" + ar_Kolommen[i] + "` VARCHAR(100));\r\n\r\n";
					}
					else
					{														//niet laatste
						sCreate = sCreate + "`" + ar_Kolommen[i] + "` VARCHAR(100),\r\n";
					}
				}
			}
            #endregion
			if(savetofile==true)
			   SQLFile.WriteLine(sCreate);
		}
		
		public void InsertInto(System.Collections.ArrayList row)
		{
			string sInsert = "INSERT INTO `" + TABLENAME + "` (";
			string sData="";
            
			for(int i=0;i<(iKolommen);i++)
			{
				if(i==(iKolommen-1))							//laaste
				{
					sInsert = sInsert + "`" + ar_Kolommen[i] + "`) VALUES(";
				}
				else
				{
					sInsert = sInsert + "`" + ar_Kolommen[i] + "`, ";
				}
			}        

			if(iKolommen>0)
			{
				for(int i=0;i<(iKolommen);i++)
				{
                    // The row needs at least iKolommen entries, or this index throws.
                    sData = row[i].ToString();
                    // Backslashes are doubled first so the backslash added before a quote is not
                    // doubled again: it's becomes it\'s.
                    sData = sData.Replace("\\","\\\\").Replace("'","\\'");

					if(i==(iKolommen-1))							//laaste
					{														//laaste
                        sInsert = sInsert + "'" + sData + "');";
					}
					else
					{														//niet laatste
                        sInsert = sInsert + "'" + sData + "', ";
					}
				}
			}	
			SQLFile.WriteLine(sInsert);
		}

        public void CloseFile()
        {
            // Closing flushes buffered text; statements written before this call may not be in the
            // file yet.
            SQLFile.Close();
        }
		
	}
}
