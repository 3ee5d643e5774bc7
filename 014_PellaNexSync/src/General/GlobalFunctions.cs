/*
 * Turns a name into a short numeric-string key with a capped polynomial hash, and opens the
 * executing assembly's resource set.
 */
using System;
using System.Reflection;

using System.Resources;

namespace PellaNexSync.General
{
	public class GlobalFunctions
	{
       
		public static string CalculateDatabaseKey(string inNameToCalculate)
		{					
			inNameToCalculate = inNameToCalculate.ToLower();
			long lRunningValue = Convert.ToInt64(0);
			// Only the first 25 lowercased characters count, so longer names sharing that prefix
			// get the same key.
			int iLen=0;
			if (inNameToCalculate.Length <= 25)
			{
				iLen = inNameToCalculate.Length; 
			}
			else
			{
				iLen= 25;
			}    
			for (int i=0 ; i < (iLen) ; i++) 
			{
				// For "ab": 97, then 31*97+98 = 3105, returning "3105".
				lRunningValue = 31 * lRunningValue + (inNameToCalculate[i]);
				// Keeps the running value below 67108863, so the next multiply by 31 can't
				// overflow a long.
				lRunningValue %= 67108863;
				
			}
			return lRunningValue.ToString();
             
		}

        public static ResourceManager GetResourceFile()
        {
         
           return new ResourceManager("PellaNexSync.en-USrc", Assembly.GetExecutingAssembly());
        }
    }
}
