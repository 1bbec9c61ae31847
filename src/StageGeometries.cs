using System;
using System.IO;
using System.Xml.Serialization;

using CommonTypesParms;

namespace FileManager
{
	/// <summary>
	/// Reads the stage geometry file, StageGeometries.xml beside the assembly.
	/// </summary>
	public class StageGeometries
	{
		/// <summary>
		/// Fill locations from the stage geometry file when fromFile is true; otherwise leave them as handed in.
		/// </summary>
		public bool GetLocations(ref containerLocation[] locations, bool fromFile)
		{
			if (fromFile)
			{
				XmlSerializer xs = new XmlSerializer(typeof(containerLocation[]));
				using (FileStream fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StageGeometries.xml")))
				{
					locations = (containerLocation[]) xs.Deserialize(fs);
				}
			}
			return true;
		}
	}
}
