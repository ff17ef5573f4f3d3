namespace PCS
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// Classe che contiene la lista di variabili da monitorare e scrivere. +la lista di immagini.
	/// +la lista di Items
	/// </summary>
	[Serializable()]
	public class cMapItems
	{
		/// <summary>
		/// XmlSerializer ignores [Serializable]. It needs the public parameterless constructor and
		/// the public read/write properties of these classes. The lists start empty, so a new
		/// instance never has null lists, but the setters accept null.
		/// </summary>
		private List<cMapImage> _MapItemImage = new List<cMapImage>();
		public List<cMapImage> MapItemImage
		{
			get
			{
				return this._MapItemImage;
			}
			set
			{
				this._MapItemImage = value;
			}
		}

		private List<cMapItem> _Item = new List<cMapItem>();
		public List<cMapItem> Item { get { return this._Item; } set { this._Item = value; } }
	}

	/// <summary>
	/// Elenco degli Items. PER esempio CURVEPROTEZIONI
	/// </summary>
	[Serializable()]
	public class cMapItem
	{
		/// <summary>
		/// XmlSerializer writes these members by name, so renaming one breaks reading existing XML,
		/// while reordering changes only their numeric values.
		/// </summary>
		public enum enItemType { CurrentValueINeutral, CurrentValueI1, CurrentValueI2, CurrentValueI3, CurrentValueIg, NumberPoles, NeutralPosition, ElectricalBreak, In, Ir, Im, Ig, Tr, Tm, Tg, Temperature, StatusOpen, StatusClose, StatusTripped, PreAlarmIr, AlarmIr, CurrentValueIdn, HarmonicI1, HarmonicI2, HarmonicI3, HarmonicIN, HarmonicV1, HarmonicV2, HarmonicV3, HarmonicU1, HarmonicU2, HarmonicU3, EnergyFlow, Icu }
		public enItemType ItemType { get; set; }

		/// <summary>
		/// Elenco delle variabili e dei modi per ottenerle.
		/// </summary>
		private List<cMapData> _MapData = new List<cMapData>();
		public List<cMapData> MapData { get { return this._MapData; } set { this._MapData = value; } }
	}
	/// <summary>
	/// Elenco delle variabili e dei modi per ottenerle
	/// </summary>
	[Serializable()]
	public class cMapData
	{
		public enum enMapDataItemType { MinValue, MaxValue, Value, ListParam }
		public enMapDataItemType MapDataItemType { get; set; }
		public enum enMapDataItemTypeValue { ListValue, FixedValue }
		public enMapDataItemTypeValue MapDataItemTypeValue { get; set; }
		/// <summary>
		/// Being typed as object, this value is written with an xsi:type attribute. Only types the
		/// serializer already knows, such as primitives and string, work without extra XmlInclude
		/// declarations.
		/// </summary>
		public object MapDataItemFixedValue { get; set; }
		private List<cMapDataItem> _MapDataItem = new List<cMapDataItem>();
		public List<cMapDataItem> MapDataItem {
			get {
				return this._MapDataItem;
			}
			set {
				this._MapDataItem = value;
			}
		}
	}
	/// <summary>
	/// Scrivo parametri per ogni livello di hierarchy fino al livello del Item che mi interessa di leggere.+ l'item che mi interessa. SONO uin BIT da aggregare in upo solo PARAMETERS (in plccpucomunication). + gli extra parameter per quando la crurva prevede
	/// piu parametri in scrittura e un solo item in lettura
	/// </summary>
	[Serializable()]
	public class cMapDataItem
	{
		#region Attributes

		/// <summary>
		/// Lista dei parametri per il parametro di fuznzione. es. (1,1,1,1,1,2) se 0=ok allora Io=1.
		/// </summary>
		public List<cMapParameter> ListParams { set; get; } = new List<cMapParameter>();

		/// <summary>
		/// Gruppo in cui è memorizzata la variabile composto da piu funzioni
		/// </summary>
		public int Group { get; set; }
		/// <summary>
		/// Funzione all interno del Gruppo
		/// </summary>
		public int FunctionInsideGroup { get; set; }
		/// <summary>
		/// Complessità della variabile del campo comlexity in tutte le liste di MapData.cs.
		/// </summary>
		public int Complexity { get; set; }
		/// <summary>
		/// Modo sicurezza... del campo monitored_IEM in tutte le liste di MapData.cs.
		/// </summary>
		public int Monitored_Item { get; set; }
		/// <summary>
		/// Sotto PArametro necessario per interrogare la variabile desiderata. Es (1 per 0 =(0*4+1) e 2 per 1 =(0*4+2)).
		/// </summary>
		public int Parameter { get; set; }
		/// <summary>
		/// Hierarchy del campo Hierarchy nella lista di lista di MapData.cs
		/// </summary>
		public int Hierarchy { get; set; }
		#endregion

	}
	/// <summary>
	/// Lista delle immagini dei dispositivi. Per esmpio side front..
	/// </summary>
	[Serializable()]
	public class cMapImage
	{
		/// <summary>
		/// Links an image to a hardware ID. Nothing here prevents two entries with the same ID.
		/// </summary>
		public int ID_HW { get; set; }

		public string Image { get; set; }
	}
	[Serializable()]
	/// <summary>
	/// Attualmente non utilizzata. ci possono essere delle variabili nella stringa di lettura/scrittura oppure variabili boolean da mettere in and(0) oppure in or (1). Es if one is true return 0.
	/// </summary>
	public class cMapParameter
	{
		/// <summary>
		/// Parametro in settaggio della variabile
		/// </summary>
		public int Parameter { get; set; }
	}
}
