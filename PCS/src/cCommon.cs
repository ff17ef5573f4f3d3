/*
 * Holds the state that the controller and the forms share through static fields, and the enums
 * they use to talk to each other. A form asks for work with an enRunAction and a dictionary keyed
 * by enTypeObject. The controller answers through IAppForm.ActionCompleted with an enActionResult
 * and a dictionary of the same kind, and reports progress through SetOperation. AppController is
 * null until Program.Main assigns it, so nothing may use it before then. AutoSizeSign is a
 * standalone helper for fitting pictures into a box.
 */
namespace PCS
{
	using System;
	using Calravia.ModBusLibrary;

	/// <summary>
	/// Shared state of the program: the controller, the connection settings and the enums that the forms and the controller exchange.
	/// </summary>
	public static class cCommon
	{
		#region Enums
		/// <summary>
		/// Unknown is member 0, the default value and the one glCurrentAction starts with;
		/// Program.Main sends AppStartUp first, and frmAbout sends InitApp once it is shown.
		/// </summary>
		public enum enRunAction
		{
			Unknown,
			AppStartUp,
			InitApp,
			ViewSplash,
			SelectBrand,
			SelectBrandOffLine,
			SetBrand,
			SelectDevice,
			GetBrand,
			InitModBusLib,
			ReInitModbus_Lib,
			ShowCatalogue,
			ShowOffLine,
			GoOffLine,
			PrepareOffLineData,
			LoadOffLineData,
			DeviceFound,
			PrepareMonitoring,
			PrepareMonitoringRetriveData,
			GetDeviceService,
			LoadDataTemplate,
			StartMonitorItems,
			StopMonitorItems,
			RestartMonitoring,
			ReconnectDevice,
			RequestRetryMonitoring,
			RetryStartMonitoring,
			StartMonitorItemsAfterRetry,
			StopMonitorItemsAfterRetry,
			RetryStartMonitorItemsAfterRetry,
			NewDataStartManage,
			NewDataStopManage,
			ChangeStatus,
			ChangeAlarm,
			ChangePreAlarm,
			ChangeTemperature,
			ChangeEnergyFlow,
			RefreshTC,
			RefreshIG,
			RefreshIDN,
			RefreshArmonicheI,
			RefreshArmonicheU,
			RefreshArmonicheV,
			PreparingGetHPData,
			GetHPData,
			PreparingSetHPData,
			SetHPData,
			EndSetHPData,
			PreparingFactoryReset,
			SetFactoryReset,
			EndFactoryReset,
			PreparingConfigEnergyFlow,
			ConfigEnergyFlow,
			EndConfigEnergyFlow,
			CMakeCurve_InitData,
			CMakeCurve_DrawInit,
			CMakeCurve_DrawData,
			CMakeCurve_RefreshData,
			CMakeCurveWorking_DrawData,
			CMakeCurveWorking_RefreshData,
			CMakeCurveSaveData,
			CMakeCurveLoadData,
			UndoProjCurve,
			ViewTest,
			SendTest,
			UnloadTest,
			SaveReport,
			SaveReportTest,
			ShowChangePwd,
			ShowChangePwd4Reset,
			PrepareChangeCustomerPassword,
			ChangeCustomerPassword,
			ValidateCustomerPwd,
			ShowResetPassword,
			PrepareResetPassword,
			ResetPassword,
			LoadImpExp,
			ZipFilePCS,
			UnZipFIlePCS,
			DeleteSNFile,
			SaveFilesSingleSblocco,
			CreateUnlockFile,
			ViewUpdDate,
			GetCurrentDateTime,
			SetCurrentDateTime,
			StopGetCurrentDateTime,
			RunAFDIM
		}

		/// <summary>
		/// frmAbout treats only Success as a finished InitApp; any other result, including Unknown
		/// (0), is shown as an error, with specific texts only for ErrorInitAppFolder and
		/// ErrorInitAppConfigFile.
		/// </summary>
		public enum enActionResult
		{
			Unknown,
			Success,
			GeneralError,
			NoErrorPasswordDefault,
			NoPasswordReset,
			WrongCustomerPassword,
			WrongCustomerPasswordNoHP,
			ErrorInitAppFolder,
			ErrorInitAppConfigFile,
			ErrorLoadingDeviceDescription,
			ErrorLoadingHierarchy,
			ErrorLoadingMapItem,
			ErrorBrandNotPresent,
			ErrorModBusLib_InitLib,
			ErrorModBusLib_Initialize,
			ErrorModBusLib_NoInitCom,
			ErrorModBusLib_OpenWorkingSession,
			ErrorModBusLib_GetDeviceDataFromAddress,
			ErrorModBusLib_GetReadableMonitoredItemsValue,
			ErrDeviceInBoot,
			ErrDeviceInPowerSuply,
			ErrDeviceRecoveryMode,
			ErrDeviceWithFwCritical,
			ErrorDeviceWrongStatus,
			ErrroDeviceNotManagedbyUser,
			ErrroDeviceWithOutFunction,
			ErrorGetDeviceService,
			ErrorMakeDataTemplate,
			ErrorSetRetriveCBDCounterMonitoring,
			ErrorSetRetriveCBDPeakMonitoring,
			ErrorDuringChangeCustomerPassword,
			ErrorDuringResetPassword,
			ErrorTestAddressDeviceNotDefined,
			ErrorTestDeviceNotIdentified,
			ErrorTestCommandNotAvailableforUser,
			ErrorTestCommandNotFoundforDevice,
			ErrorTestCommandNotSendCorrectly,
			ErrorTestFailed,
			ErrorTestGenericError,
			RetryConnDeviceDetected,
			RetryConnNoeviceFound,
			RetryConnNoSameBrand,
			RetryConnNoSameObjectCode,
			RetryConnNoSameFrwVersion,
			RetryConnNoSameSN,
			NewDataGetCurrentDateTime,
			NewDataSetCurrentDateTime
		}

		/// <summary>
		/// Keys of the dictionaries that RunAction and ActionCompleted pass; the values are typed
		/// object, so the reader must cast each one to the type the sender stored, and the
		/// dictionary itself may be null, as it is for AppStartUp and InitApp.
		/// </summary>
		public enum enTypeObject
		{
			Sender,
			DeviceData,
			DeviceName,
			ObjectCode,
			Firmware,
			ImageDevice,
			DeviceInBoot,
			WrongFirmware,
			ForcedUpgradeFRW,
			IsHPDevice,
			GetDeviceDataFromAddress,
			Functions,
			Hierarchy,
			Item4GUI,
			Password,
			NewCustomerPassword,
			SNClass,
			RangeICU,
			IcuMin,
			IcuMax,
			ConfigEnergyFlow,
			CMakeCurve_DataPointsTC,
			CMakeCurve_DataPointsTG,
			CMakeCurve_DataPointsIDN,
			CMakeCurve_EarthFaultEnabled,
			CMakeCurve_IDNFaultEnabled,
			CMakeCurve_RunPointsCalcResult,
			CMakeCurve_WarningInOut,
			File2Load,
			File2Save,
			File2Delete,
			FullPathFilePCS,
			ListOfFilePCS,
			ReportFileName,
			MessageReport,
			Tests,
			Test,
			TestName,
			TestParam,
			TestFail,
			EsitoTest,
			NewDateTime,
			NewDateTimeStatus,
			SetCurrentDateTime,
			ErrorCurrentDateTime
		}

		public enum enPathName
		{
			ProgramData,
			MyDocuments,
			FolderLog,
			FolderTemp,
			FolderMaps,
			FolderImages,
			FolderSN,
			FileHierarchy,
			FileFamilyDevice,
			FileDeviceDescriptionBT,
			FileDeviceDescriptionLG,
			FileDeviceDescriptionCurrent
		}

		/// <summary>
		/// Off and NoLogging are two spellings of the same level.
		/// </summary>
		public enum enLogLevel
		{
			Information,
			Warning,
			Error,
			Off,
			NoLogging = Off
		}

		/// <summary>
		/// BrandBT is 0, the same number as the default of the BrandType user setting, and is also
		/// the starting value of glBrandType.
		/// </summary>
		public enum enBrandType
		{
			BrandBT,
			BrandLG
		}

		/// <summary>
		/// Separate from FunctionAvailable.ENFunctionType: the names differ at position 5
		/// (UpdateFirmware against Upgrade), and the numbers from 7 on (ChangePIN onward) have no
		/// member there.
		/// </summary>
		public enum enFunctions
		{
			Monitoring,
			Report,
			Test,
			WriteHPConfig,
			WriteHPConfigWithPIN,
			UpdateFirmware,
			UpdateDateTime,
			ChangePIN,
			CurveIn_Available,
			CurveIg_Available,
			CurveIDn_Available,
			HarmonicI_Available,
			HarmonicV_Available,
			HarmonicU_Available
		}

		public enum enLoadDataFunction
		{
			ActionDefault,
			ActionAskPwdCustomer,
			ActionAskPwdCustomerNoHP,
			ActionAskPwdCustomerWrite,
			ActionAskPwdCustomerWriteFactory,
			ActionAskPwdPrivate,
			ActionAskPwdFactory,
			ActionDefaultPasswordAperto,
			ActionDefaultPasswordScatolato,
			ActionDefaultPassword4Reset,
			ActionDefaultPassword4ResetScatolato,
			ActionPrepareMonitoring,
			ActionPrepareMonitoringRetriveData,
			ActionPrepareOffLineData,
			ActionPrepareResetPassword,
			ActionPrepareShowChangePwd,
			ActionPreparingGetHPData,
			ActionPreparingSetHPData,
			ActionPreparingFactoryReset,
			ActionPreparingConfigEnergyFlow,
			ActionRequestRetryMonitoring
		}

		public enum ENWrongFirmware
		{
			NoError,
			Normal,
			Mandatary
		}

		public enum ENWarningInOut
		{
			TMx,
			TGx,
			TRx
		}
		#endregion

		#region Nested types
		/// <summary>
		/// Connection settings of the ModBus library and the user of the working session.
		/// </summary>
		public class cAppConfigData
		{
			public int ModBusLib_ComPort { get; set; }
			/// <summary>
			/// 19200 baud unless something sets another rate; the COM port starts at 0 and the
			/// password at null.
			/// </summary>
			public int ModBusLib_BaudRate { get; set; } = 19200;
			public Library.enMediaType ModBusLib_MediaType { get; set; }
			public Library.enProtocolMode ModBusLib_ProtocolMode { get; set; }
			public Library.enWorkinSessionType ModBusLib_User { get; set; }
			public string ModBusLib_Pwd { get; set; }
			public bool PINWriteAsked { get; set; }

			/// <summary>
			/// The user name of the session, as PCS_FunctionAvailable.xml names it.
			/// </summary>
			public string UserLogged
			{
				get
				{
					// The four names match, letter for letter, the users that
					// FunctionbyUser.PopulateClass creates; any other session type gives an empty
					// name, which matches none of them.
					switch (ModBusLib_User)
					{
						case Library.enWorkinSessionType.General:
							return "General";
						case Library.enWorkinSessionType.Customer:
							return "Customer";
						case Library.enWorkinSessionType.Private:
							return "Private";
						case Library.enWorkinSessionType.Factory:
							return "Factory";
						default:
							return "";
					}
				}
			}
		}

		/// <summary>
		/// The device chosen for the off-line work.
		/// </summary>
		public class cParamOffLine
		{
			/// <summary>
			/// IN, ICU and I3 have the types of CListIN4ICU.IN, CListICUByIn.ICU and an entry of
			/// CListICUByIn.I3s, the three levels of ItemCatalogue.ICUByIn.
			/// </summary>
			public cItemCatalogue ItemCatalogue { get; set; }
			public int IN { get; set; }
			public double ICU { get; set; }
			public double I3 { get; set; }
			public bool IsDiff { get; set; }
		}
		#endregion

		#region Globals
		/// <summary>
		/// Null until Program.Main assigns it; forms call it directly, for instance to write log
		/// entries.
		/// </summary>
		public static cAppController AppController;
		public static cAppConfigData AppConfigData = new cAppConfigData();
		public static cParamOffLine CParamOffLine = new cParamOffLine();
		/// <summary>
		/// frmAbout reads this in its constructor to choose between the start-up window and the
		/// About box.
		/// </summary>
		public static enRunAction glCurrentAction = enRunAction.Unknown;
		public static enBrandType glBrandType = enBrandType.BrandBT;
		public static bool glActivityLog = false;
		public static bool glDebugMode = false;
		#endregion

		#region Methods
		/// <summary>
		/// Size that fits a picture of Width x Height into MaxWidth x MaxHeight keeping its proportions.
		/// </summary>
		public static void AutoSizeSign(double Width, double Height, int MaxWidth, int MaxHeight, ref int NewWidth, ref int NewHeight)
		{
			// A picture without a positive size gives no ratio, so the whole box is used.
			if (Width <= 0 || Height <= 0)
			{
				NewWidth = MaxWidth;
				NewHeight = MaxHeight;
				return;
			}
			// Taking the smaller scale makes both sides fit: 800 x 600 into 400 x 400 gives
			// min(0.5, 0.667) = 0.5, so 400 x 300, while 100 x 50 is enlarged by min(4, 8) = 4 to
			// 400 x 200. Because Width and Height are double, the division is done in floating
			// point.
			double lcScale = Math.Min(MaxWidth / Width, MaxHeight / Height);
			// The cast truncates toward zero, so a fractional size such as 266.67 becomes 266.
			NewWidth = (int)(Width * lcScale);
			NewHeight = (int)(Height * lcScale);
		}
		#endregion
	}
}
