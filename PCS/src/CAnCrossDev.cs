/*
 * Builds and holds a fixed table of device codes, each paired with a list of other codes, shaped
 * for XmlSerializer as S10Device elements that carry an ObjectCode and repeated NoS10Device
 * children. LoadStaticData fills DeviceS10 with twelve CAnCrossDevS10 entries, each one a code
 * plus the list stored with it. Codes stay hex strings and are turned into numbers only when
 * CodObj is read. CAnCrossDevS10 inherits every CAnCrossObj member, but only CodObjStrHex and the
 * collections are written to XML, since the other properties are marked XmlIgnore.
 */
namespace PCS
{
	using PCSMakeCurve;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Xml.Serialization;

	/// <summary>
	/// classe per devices type.... istanza unica
	/// </summary>
	[XmlType("CrossDevices")]
	public class CAnCrossDev
	{
		/// <summary>
		/// Appends the table to DeviceS10 without clearing it and without checking for codes
		/// already present. A second call, or a call after the collection already holds entries,
		/// leaves those codes in the table twice.
		/// </summary>
		public void LoadStaticData()
		{
			// One variable is reused for all twelve entries. Each block assigns a fresh instance
			// before filling it, so entries already added to DeviceS10 are not changed by the next
			// block.
			CAnCrossDevS10 TestS10;
			//DEV BT08
			TestS10 = new CAnCrossDevS10();
			// The entry's own code is kept as a hex string; CodObj parses it on demand, so
			// "0x0005" gives 5.
			TestS10.CodObjStrHex = "0x0005";
			// Every entry's list includes the entry's own code, here 0x0005, so each device is
			// paired with itself as well as with the others.
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0001" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0002" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0003" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0004" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0005" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0006" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0007" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0008" });
			// Each Add raises a CollectionChanged event on DeviceS10, so any handler already
			// attached runs once per entry, twelve times per call.
			this.DeviceS10.Add(TestS10);

			//DEV BT10
			TestS10 = new CAnCrossDevS10();
			// The four entries 0x0005 to 0x0008 carry the same eight-code list. Among codes that
			// own an entry, the lists are mirrored: 0x0006 lists 0x0007 and 0x0007 lists 0x0006.
			// Changing one side needs the matching change on the other.
			TestS10.CodObjStrHex = "0x0006";
			// Codes 0x0001 to 0x0004 appear only inside lists and have no entry of their own, so
			// the table holds their pairings only from the listing side.
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0001" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0002" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0003" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0004" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0005" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0006" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0007" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0008" });
			this.DeviceS10.Add(TestS10);

			//DEV BT12
			TestS10 = new CAnCrossDevS10();
			TestS10.CodObjStrHex = "0x0007";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0001" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0002" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0003" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0004" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0005" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0006" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0007" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0008" });
			this.DeviceS10.Add(TestS10);

			//DEV BT14
			TestS10 = new CAnCrossDevS10();
			TestS10.CodObjStrHex = "0x0008";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0001" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0002" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0003" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0004" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0005" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0006" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0007" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x0008" });
			this.DeviceS10.Add(TestS10);

			//DEV XTU08 1600 NA
			TestS10 = new CAnCrossDevS10();
			// The entries 0x1109 and 0x110A share one ten-code list. Of those codes, 0x1103,
			// 0x1104, 0x1106, 0x1203, 0x1204 and 0x1206 have no entry of their own.
			TestS10.CodObjStrHex = "0x1109";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1103" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1104" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1106" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1109" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x110A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1203" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1204" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1206" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1209" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x120A" });
			this.DeviceS10.Add(TestS10);

			//DEV XTU10 2500 NA
			TestS10 = new CAnCrossDevS10();
			TestS10.CodObjStrHex = "0x110A";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1103" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1104" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1106" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1109" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x110A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1203" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1204" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1206" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1209" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x120A" });
			this.DeviceS10.Add(TestS10);

			//DEV XTU12 3200 GM
			TestS10 = new CAnCrossDevS10();
			// 0x1209 and 0x120A extend the ten-code list with 0x1302, 0x1305, 0x140A and 0x140C.
			// The entries for 0x1302 and 0x1305 list 0x1209 and 0x120A back, which keeps the
			// mirror.
			TestS10.CodObjStrHex = "0x1209";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1103" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1104" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1106" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1109" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x110A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1203" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1204" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1206" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1209" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x120A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1302" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1305" });
			// 0x140A and 0x140C appear only inside lists, never as an entry code.
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140C" });
			this.DeviceS10.Add(TestS10);

			//DEV XTU14 4000 GC
			TestS10 = new CAnCrossDevS10();
			TestS10.CodObjStrHex = "0x120A";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1103" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1104" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1106" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1109" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x110A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1203" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1204" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1206" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1209" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x120A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1302" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1305" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140C" });
			this.DeviceS10.Add(TestS10);

			//DEV XTM08 1600 NA
			TestS10 = new CAnCrossDevS10();
			// This list leaves out the 0x11xx codes, which matches 0x1109 and 0x110A, whose lists
			// do not name 0x1302. Adding one side here would need the other side there too.
			TestS10.CodObjStrHex = "0x1302";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1203" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1204" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1206" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1209" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x120A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1302" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1305" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140C" });
			this.DeviceS10.Add(TestS10);

			//DEV XTM10 2500 NA
			TestS10 = new CAnCrossDevS10();
			// 0x1304 and 0x1306 form a separate group. Their four-code lists share no code with
			// any other entry's list, and 0x140B and 0x140D appear nowhere else.
			TestS10.CodObjStrHex = "0x1304";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1304" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1306" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140B" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140D" });
			this.DeviceS10.Add(TestS10);

			//DEV XTM12 3200 NA
			TestS10 = new CAnCrossDevS10();
			// Same nine-code list as 0x1302, so the two entries need to be edited together to keep
			// the mirror.
			TestS10.CodObjStrHex = "0x1305";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1203" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1204" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1206" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1209" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x120A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1302" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1305" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140A" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140C" });
			this.DeviceS10.Add(TestS10);

			//DEV XTM14 4000 NA
			TestS10 = new CAnCrossDevS10();
			TestS10.CodObjStrHex = "0x1306";
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1304" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x1306" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140B" });
			TestS10.DeviceNotS10.Add(new CAnCrossObj() { CodObjStrHex = "0x140D" });
			// Last entry. DeviceS10 keeps the insertion order of this method, which is also the
			// order XmlSerializer writes the S10Device elements in.
			this.DeviceS10.Add(TestS10);

		}
		/// <summary>
		/// Se il device non e S10L3 il campo cododb sarà a zero
		/// </summary>
		[XmlElement("S10Device")]
		public ObservableCollection<CAnCrossDevS10> DeviceS10 = new ObservableCollection<CAnCrossDevS10>();
	}
	/// <summary>
	/// Settings di ogni device
	/// </summary>
	public class CAnCrossDevS10 : CAnCrossObj
	{
		/// <summary>
		/// Lista di device incroci non compatibili
		/// Sono i codici db 
		/// </summary>
		[XmlElement("NoS10Device")]
		public ObservableCollection<CAnCrossObj> DeviceNotS10 = new ObservableCollection<CAnCrossObj>();
	}
	/// <summary>
	/// Per il settaggio delle variabili da leggere
	/// </summary>
	[XmlType("g")]
	public class CAnCrossObj
	{
		#region attributes
		/// <summary>
		/// codice objino
		/// </summary>
		[XmlElement("ObjectCode")]
		public string CodObjStrHex { get; set; } = string.Empty;
		/// <summary>
		/// Codice standard radice di questo objino
		/// </summary>
		[XmlIgnore]
		public int CodObj
		{
			// Parses CodObjStrHex on every read with nothing cached, so a change to the string
			// shows up on the next read.
			get
			{
				// Stays 0 when the string is null or the conversion fails, so a result of 0 cannot
				// be told apart from a stored "0x0000".
				int parsedCode = 0;
				// Conversion errors such as non-hex characters or too many digits are swallowed by
				// the empty catch below and never reach the caller.
				try
				{
					// The property setter accepts null; this check returns 0 for it without
					// calling Convert.
					if (CodObjStrHex != null)
					{
						// Base 16 accepts an optional 0x prefix and either letter case, so
						// "0x140C" and "0x140c" both give 5132. Up to eight digits fit, with the
						// top bit giving a negative number ("FFFFFFFF" gives -1), and a ninth
						// digit overflows into the catch.
						parsedCode = System.Convert.ToInt32(CodObjStrHex, 16);
					}
				}
				catch (System.Exception)
				{

				}
				return parsedCode;
			}
		}
		/// <summary>
		/// codice standardizzato da 0xhhhh famiglia
		///hh Codice incroci
		///hh tipo di prodotto
		///
		/// </summary>
		[XmlIgnore]
		public int FamilyDevice { get; set; } = 0;
		/// <summary>
		/// Descrizione scheda sia BT08...
		/// </summary>
		[XmlIgnore]
		public string DescriBT { get; set; } = string.Empty;
		/// <summary>
		/// descrizione scheda sia WI001..
		/// </summary>
		[XmlIgnore]
		public string DescriLG { get; set; } = string.Empty;
		/// <summary>
		/// Il device e HP e quindi no piu attuatori e distacchi contatti
		/// </summary>
		[XmlIgnore]
		public bool DeviceHP { get; set; } = false;
		/// <summary>
		/// Codice db in ascii
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.List<int> INs { get; set; } = new System.Collections.Generic.List<int>();
		/// <summary>
		/// In valore corrente dimensionale del df1
		/// </summary>
		[XmlIgnore]
		public int InCurrent { get; set; } = 0;
		/// <summary>
		/// Icu mim ...
		/// </summary>
		[XmlIgnore]
		public int IcuMin { get; set; } = 1000000;
		/// <summary>
		/// Icu max ..
		/// </summary>
		[XmlIgnore]
		public int IcuMax { get; set; } = 1000000;
		/// <summary>
		/// Constant_diff..
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.List<Calravia.ModBusLibrary.cConstantDiff> CONSTANT_DIFF { get; set; } = new System.Collections.Generic.List<Calravia.ModBusLibrary.cConstantDiff>();
		/// <summary>
		/// Factory reset table
		/// </summary>
		[XmlIgnore]
		public Calravia.ModBusLibrary.CFactoryResetParam FactoryResetParam { get; set; } = new Calravia.ModBusLibrary.CFactoryResetParam();
		/// <summary>
		/// parametri hp...
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.List<CParameter_HP> PARAMETERS_HP { get; set; } = new List<CParameter_HP>();
		#endregion
	}
}
