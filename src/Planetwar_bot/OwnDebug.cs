/*
 * Writes debug text files under the fixed folder D:\Errors. Output covers planet and fleet tables,
 * a single integer, a full exception dump, and empty files in per-round, per-map subfolders.
 * Table, integer and exception output all go through writeDataToFile, which first resets savePath
 * to the root, so a subfolder chosen by methodCheck does not carry over into later writes. Each
 * write replaces any existing file of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

namespace Planetwar_bot
{
    public class OwnDebug
    {
        /// <summary>
        /// Both writeDataToFile and methodCheck assign this before using it, so its value between
        /// calls has no effect.
        /// </summary>
        private string savePath = "";
        public OwnDebug()
        {
            // The root must exist before any write because StreamWriter does not create missing
            // folders.
            if (!Directory.Exists("D:\\Errors"))
                Directory.CreateDirectory("D:\\Errors");

            savePath = "D:\\Errors\\";
        }
        public void printPlanetArray(List<Planet> planetList, string filename)
        {
            // Every data cell is "| " plus a value padded to 13, which gives 15 characters and
            // matches header labels padded to totalWith+2. The id cell is "| " plus 5, which
            // matches "ListId" padded to 7. Example: owner 1 becomes "| 1" followed by spaces to
            // 15 characters.
            int totalWith = 13;
            string header = "ListId".PadRight(7) +
                "| OwnerID".PadRight(totalWith + 2) +
                "| Ships".PadRight(totalWith + 2) +
                "| GrowthRate".PadRight(totalWith + 2) +
                "| X-coordinate".PadRight(totalWith + 2) +
                "| Y-coordinate".PadRight(totalWith + 2);
            string content = "";

            // Rows are built by string concatenation and each ends with a newline; an empty list
            // produces only the header, the separator and a blank line.
            for (int i = 0; i < planetList.Count(); i++)
            {
                // Concatenating i with "" turns the row index into text before padding.
                content += "| " + (i + "").PadRight(5) +
                    "| " + planetList[i].Owner().ToString().PadRight(totalWith) +
                    "| " + planetList[i].NumShips().ToString().PadRight(totalWith) +
                    "| " + planetList[i].GrowthRate().ToString().PadRight(totalWith) +
                    "| " + planetList[i].X().ToString().PadRight(totalWith) +
                    "| " + planetList[i].Y().ToString().PadRight(totalWith) + Environment.NewLine;
            }
            // The file becomes filename plus ".txt" in the root folder.
            writeDataToFile(header, content, filename);
        }
        public void printFleetArray(List<Fleet> fleetList, string filename)
        {
            int totalWith = 13;
            string header = "ListId".PadRight(7) +
                "| OwnerID".PadRight(totalWith + 2) +
                "| NumberOfShips".PadRight(totalWith + 2) +
                "| Sourceplanet".PadRight(totalWith + 2) +
                "| Destination".PadRight(totalWith + 2) +
                "| TotalTripLength".PadRight(totalWith + 2) +
                "| TurnsRemaining".PadRight(totalWith + 2);
            string content = "";

            for (int i = 0; i < fleetList.Count(); i++)
            {
                // Same cell layout as the planet table, with seven columns per row.
                content += "| " + (i + "").PadRight(5) +
                    "| " + fleetList[i].Owner().ToString().PadRight(totalWith) +
                    "| " + fleetList[i].NumShips().ToString().PadRight(totalWith) +
                    "| " + fleetList[i].SourcePlanet().ToString().PadRight(totalWith) +
                    "| " + fleetList[i].DestinationPlanet().ToString().PadRight(totalWith) +
                    "| " + fleetList[i].TotalTripLength().ToString().PadRight(totalWith) +
                    "| " + fleetList[i].TurnsRemaining().ToString().PadRight(totalWith) + Environment.NewLine;
            }
            writeDataToFile(header, content, filename);
        }
        /// <summary>
        /// No header is written, so the file holds an empty line, the dashed separator, then the
        /// number.
        /// </summary>
        public void printIntegerValue(int data, string filename)
        {
            string content = Convert.ToString(data);
            writeDataToFile("", content, filename);
        }
        /// <summary>
        /// The target name is fixed, so each saved exception replaces the previous CrashData.txt.
        /// </summary>
        public void saveError(Exception ex)
        {
            string br = "    ";
            int intend = 35;
            // Labels are padded to 35 characters, and the four-space br prefix indents
            // sub-properties. Data, Keys and Values are concatenated directly and print their type
            // names rather than their entries. If TargetSite is null, as for an exception that was
            // never thrown, the member reads after it throw a NullReferenceException.
            string content = "ErrorType".PadRight(intend) + ex.GetType() + Environment.NewLine +
            "Data".PadRight(intend) + ex.Data + Environment.NewLine +
            (br + "Count").PadRight(intend) + ex.Data.Count + Environment.NewLine +
            (br + "IsFixedSize").PadRight(intend) + ex.Data.IsFixedSize + Environment.NewLine +
            (br + "IsReadOnly").PadRight(intend) + ex.Data.IsReadOnly + Environment.NewLine +
            (br + "IsSynchronized").PadRight(intend) + ex.Data.IsSynchronized + Environment.NewLine +
            (br + "Keys").PadRight(intend) + ex.Data.Keys + Environment.NewLine +
            (br + "SyncRoot").PadRight(intend) + ex.Data.SyncRoot + Environment.NewLine +
            (br + "Values").PadRight(intend) + ex.Data.Values + Environment.NewLine +
            "HelpLink".PadRight(intend) + ex.HelpLink + Environment.NewLine +
            "HResult".PadRight(intend) + ex.HResult + Environment.NewLine +
            "Mesage".PadRight(intend) + ex.Message + Environment.NewLine +
            "Source".PadRight(intend) + ex.Source + Environment.NewLine +
            "StackTrace".PadRight(intend) + ex.StackTrace + Environment.NewLine +
            "HResult".PadRight(intend) + ex.HResult + Environment.NewLine +
            "TargetSite".PadRight(intend) + ex.TargetSite + Environment.NewLine +
            (br + "Attributes").PadRight(intend) + ex.TargetSite.Attributes + Environment.NewLine +
            (br + "CallingConvention").PadRight(intend) + ex.TargetSite.CallingConvention + Environment.NewLine +
            (br + "ContainsGenericParameters").PadRight(intend) + ex.TargetSite.ContainsGenericParameters + Environment.NewLine +
            (br + "CustomAttributes").PadRight(intend) + ex.TargetSite.CustomAttributes + Environment.NewLine +
            (br + "DeclaringType").PadRight(intend) + ex.TargetSite.DeclaringType + Environment.NewLine +
            (br + "IsAbstract").PadRight(intend) + ex.TargetSite.IsAbstract + Environment.NewLine +
            (br + "IsAssembly").PadRight(intend) + ex.TargetSite.IsAssembly + Environment.NewLine +
            (br + "IsConstructor").PadRight(intend) + ex.TargetSite.IsConstructor + Environment.NewLine +
            (br + "IsFamily").PadRight(intend) + ex.TargetSite.IsFamily + Environment.NewLine +
            (br + "IsFamilyAndAssembly").PadRight(intend) + ex.TargetSite.IsFamilyAndAssembly + Environment.NewLine +
            (br + "IsFamilyOrAssembly").PadRight(intend) + ex.TargetSite.IsFamilyOrAssembly + Environment.NewLine +
            (br + "IsFinal").PadRight(intend) + ex.TargetSite.IsFinal + Environment.NewLine +
            (br + "IsGenericMethod").PadRight(intend) + ex.TargetSite.IsGenericMethod + Environment.NewLine +
            (br + "IsGenericMethodDefinition").PadRight(intend) + ex.TargetSite.IsGenericMethodDefinition + Environment.NewLine +
            (br + "IsHideBySig").PadRight(intend) + ex.TargetSite.IsHideBySig + Environment.NewLine +
            (br + "IsPrivate").PadRight(intend) + ex.TargetSite.IsPrivate + Environment.NewLine +
            (br + "IsPublic").PadRight(intend) + ex.TargetSite.IsPublic + Environment.NewLine +
            (br + "IsSecurityCritical").PadRight(intend) + ex.TargetSite.IsSecurityCritical + Environment.NewLine +
            (br + "IsSecuritySafeCritical").PadRight(intend) + ex.TargetSite.IsSecuritySafeCritical + Environment.NewLine +
            (br + "IsSecurityTransparant").PadRight(intend) + ex.TargetSite.IsSecurityTransparent + Environment.NewLine +
            (br + "IsSpecialName").PadRight(intend) + ex.TargetSite.IsSpecialName + Environment.NewLine +
            (br + "IsStatic").PadRight(intend) + ex.TargetSite.IsStatic + Environment.NewLine +
            (br + "IsVirtual").PadRight(intend) + ex.TargetSite.IsVirtual + Environment.NewLine +
            (br + "MetadataToken").PadRight(intend) + ex.TargetSite.MetadataToken + Environment.NewLine +
            (br + "MethodHandle").PadRight(intend) + ex.TargetSite.MethodHandle + Environment.NewLine +
            (br + "MethodImplementationFlags").PadRight(intend) + ex.TargetSite.MethodImplementationFlags + Environment.NewLine +
            (br + "Module").PadRight(intend) + ex.TargetSite.Module + Environment.NewLine +
            (br + "Name").PadRight(intend) + ex.TargetSite.Name + Environment.NewLine +
            (br + "ReflectedType").PadRight(intend) + ex.TargetSite.ReflectedType + Environment.NewLine;

            writeDataToFile("", content, "CrashData");
        }
        private void writeDataToFile(string header, string content, string filename)
        {
            // Resetting here undoes any round or map subfolder that methodCheck stored in
            // savePath.
            savePath = "D:\\Errors\\";
            // The dashed line separates the header from the content in every file this writes.
            string br = "----------------------------------------------------------------------";
            // This constructor overwrites rather than appends, and Close flushes the text to disk.
            StreamWriter savefile = new StreamWriter(savePath + filename + ".txt");
            savefile.WriteLine(header);
            savefile.WriteLine(br);
            savefile.WriteLine(content);
            savefile.Close();
        }
        /// <summary>
        /// Creates D:\Errors\Round N\MapName\checkVal.txt as an empty file; its existence is the
        /// only output. Example: round 3, map "m1", check "attack" gives D:\Errors\Round
        /// 3\m1\attack.txt.
        /// </summary>
        public void methodCheck(int roundNo, string MapName, string checkVal)
        {
            if (!Directory.Exists("D:\\Errors\\Round " + roundNo))
                Directory.CreateDirectory("D:\\Errors\\Round " + roundNo);

            savePath = "D:\\Errors\\Round " + roundNo + "\\";
            if(!Directory.Exists(savePath + MapName  + "\\"))
                Directory.CreateDirectory(savePath + MapName + "\\");

            // savePath keeps pointing at this subfolder until the next writeDataToFile resets it.
            savePath = savePath + MapName + "\\";

            // Opening and closing at once creates the file, or truncates an existing one to zero
            // bytes.
            StreamWriter methodCheck = new StreamWriter(savePath + checkVal + ".txt");
            methodCheck.Close();


         }
    }
}
