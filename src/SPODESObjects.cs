/*
 * Builds a catalogue of Gurux DLMS objects for a meter that follows the SPODES profile, and of
 * tables that turn journal event codes into Russian text. Each object carries an OBIS logical name
 * string and a description. Private static factory methods each create one new object with only
 * LogicalName and Description set, plus a Scaler for registers. The constructor calls these
 * factories, or writes inline object initializers, and stores each result in a public field.
 * Nothing here reads from or writes to a meter. Every SPODESObjects instance owns its own objects
 * and tables, so two instances share no state.
 */
namespace BrareLix;

using Gurux.DLMS.Objects;

using System.Collections.Generic;

/// <summary>
/// Holds the objects as public, non-readonly fields grouped by region: instantaneous values, tariff
/// energy, absolute energy, communication and push settings, profiles and journals, event-code
/// tables, interfaces and nameplate data, and disconnect control. Before the constructor runs,
/// every field is null. Code outside the class can replace any field afterwards. Each field holds
/// its own instance, so a value read into one object is never visible through another field, even
/// when two objects describe similar quantities.
/// </summary>
public class SPODESObjects 
{
	#region Мгновенные параметры
	
	// Активная мощность фазы А
	// Ti: 1.0.21.7.0.255 
	public GXDLMSRegister ActivePowerA;
	
	// Активная мощность фазы В
	// Ti:	1.0.41.7.0.255
	public GXDLMSRegister ActivePowerB;
	
	// Активная мощность фазы С
	// Ti: 1.0.61.7.0.255
	public GXDLMSRegister ActivePowerC;
	
	// Активная мощность сумма
	// Ti: 1.0.1.7.0.255 
	public GXDLMSRegister ActivePowerSum;

	// Реактивная мощность фазы А
	// Ti: 1.0.23.7.0.255
	public GXDLMSRegister ReactivePowerA;
	
	// Реактивная мощность фазы В
	// Ti: 1.0.43.7.0.255
	public GXDLMSRegister ReactivePowerB;
	
	// Реактивная мощность фазы С
	// Ti: 1.0.63.7.0.255
	public GXDLMSRegister ReactivePowerC;

	// Реактивная мощность сумма
	// Ti: 1.0.3.7.0.255 
	public GXDLMSRegister ReactivePowerSum;

    // Полная мощность фазы А
    // Ti: 1.0.29.7.0.255 
    public GXDLMSRegister ApparentPowerA;

    // Полная мощность фазы В
    // Ti: 1.0.49.7.0.255 
    public GXDLMSRegister ApparentPowerB;
    // Полная мощность фазы С
    // Ti: 1.0.69.7.0.255 
    public GXDLMSRegister ApparentPowerC;
    // Полная мощность сумма
    // Ti: 1.0.9.7.0.255 
    public GXDLMSRegister ApparentPowerSum;

    // Коэффициент активной мощности (cosφ) фазы А
    // Ti: 1.0.33.7.0.255 
    public GXDLMSRegister PowerFactorActiveA;
	// Коэффициент активной мощности (cosφ) фазы В
	// Ti: 1.0.53.7.0.255 
	public GXDLMSRegister PowerFactorActiveB;
	// Коэффициент активной мощности (cosφ) фазы С
	// Ti: 1.0.73.7.0.255 
	public GXDLMSRegister PowerFactorActiveC;
	// Коэффициент активной мощности (cosφ) сумма
	// Ti: 1.0.13.7.0.255 
	public GXDLMSRegister PowerFactorActiveSum;

	// Коэффициент реактивной мощности (sinφ) фазы А
	// Ti: 1.0.128.7.1.255 
	public GXDLMSRegister PowerFactorReactiveA;
    // Коэффициент реактивной мощности (sinφ) фазы В
    // Ti: 1.0.128.7.2.255 
    public GXDLMSRegister PowerFactorReactiveB;
    // Коэффициент реактивной мощности (sinφ) фазы С
    // Ti: 1.0.128.7.3.255 
    public GXDLMSRegister PowerFactorReactiveC;
    // Коэффициент реактивной мощности (sinφ) сумма
    // Ti: 1.0.128.7.0.255 
    public GXDLMSRegister PowerFactorReactiveSum;

    // Тангенс нагрузки фазы А
    // Ti: 1.0.131.7.0.255 
    public GXDLMSRegister TangentA;
	// Тангенс нагрузки фазы В
	// Ti: 1.0.132.7.0.255 
	public GXDLMSRegister TangentB;
	// Тангенс нагрузки фазы С
	// Ti: 1.0.133.7.0.255 
	public GXDLMSRegister TangentC;
	// Тангенс нагрузки сумма
	// Ti: 1.0.130.7.0.255 
	public GXDLMSRegister TangentSum;

    // Напряжение фазы А
    // Ti: 1.0.32.7.0.255 
    public GXDLMSRegister VoltageA;
	// Напряжение фазы В
	// Ti: 1.0.52.7.0.255 
	public GXDLMSRegister VoltageB;
    // Напряжение фазы С
    // Ti: 1.0.72.7.0.255 
    public GXDLMSRegister VoltageC;
    // Напряжение фазы 
    // Ti: 1.0.12.7.0.255 
    public GXDLMSRegister VoltageSum;

    // Ток фазы А
    // Ti: 1.0.31.7.0.255 
    public GXDLMSRegister CurrentA;
    // Ток фазы В
    // Ti: 1.0.51.7.0.255 
    public GXDLMSRegister CurrentB;
    // Ток фазы С
    // Ti: 1.0.71.7.0.255 
    public GXDLMSRegister CurrentC;
    // Ток фазы 
    // Ti: 1.0.11.7.0.255 
    public GXDLMSRegister CurrentSum;

    // Ток нейтрали 
    // Ti: 1.0.91.7.0.255 
    public GXDLMSRegister CurrentN;

    // Частота 
    // Ti: 1.0.14.7.0.255 
    public GXDLMSRegister Frequency;

    // Правый светодиод 
    // Ti: 0.0.96.4.2.255 
    public GXDLMSData rightLED;

    // Левый светодиод 
    // Ti: 0.1.96.4.2.255 
    public GXDLMSData leftLED;

    // Журнал контроля состояния заряда батареи 
    // Ti: 0.0.99.98.17.255 
    public GXDLMSProfileGeneric BatteryStatus;

    // Межфазное напряжение АB 
    // Ti: 1.0.12.7.1.255 
    public GXDLMSRegister VoltageAB;

    // Межфазное напряжение ВC 
    // Ti: 1.0.12.7.2.255 
    public GXDLMSRegister VoltageBC;

    // Межфазное напряжение СA 
    // Ti: 1.0.12.7.3.255 
    public GXDLMSRegister VoltageCA;

    // Межфазный угол АB 
    // Ti: 1.0.81.7.10.255 
    public GXDLMSRegister AngleAB;

    // Межфазный угол ВC 
    // Ti: 1.0.81.7.21.255 
    public GXDLMSRegister AngleBC;

    // Межфазный угол СA 
    // Ti: 1.0.81.7.2.255 
    public GXDLMSRegister AngleCA;

    // Угол UI фазы А 
    // Ti: 1.0.81.7.4.255 
    public GXDLMSRegister AngleUIA;

    // Угол UI фазы B 
    // Ti: 1.0.81.7.15.255 
    public GXDLMSRegister AngleUIB;

    // Угол UI фазы С 
    // Ti: 1.0.81.7.26.255 
    public GXDLMSRegister AngleUIC;

    #endregion

    #region Профильные параметры RAW_VALUE

    // TI : 1.0.1.8.0.255
    public GXDLMSRegister ActiveEnegryImportSum;
	// TI : 1.0.1.8.1.255
	public GXDLMSRegister ActiveEnergyImportT1;
	// TI : 1.0.1.8.2.255
	public GXDLMSRegister ActiveEnergyImportT2;
	// TI : 1.0.1.8.3.255
	public GXDLMSRegister ActiveEnergyImportT3;
	// TI : 1.0.1.8.4.255
	public GXDLMSRegister ActiveEnergyImportT4;

	// TI : 1.0.2.8.0.255
	public GXDLMSRegister ActiveEnegryExportSum;
	// TI : 1.0.2.8.1.255
	public GXDLMSRegister ActiveEnergyExportT1;
	// TI : 1.0.2.8.2.255
	public GXDLMSRegister ActiveEnergyExportT2;
	// TI : 1.0.2.8.3.255
	public GXDLMSRegister ActiveEnergyExportT3;
	// TI : 1.0.2.8.4.255
	public GXDLMSRegister ActiveEnergyExportT4;

	// TI : 1.0.3.8.0.255
	public GXDLMSRegister ReactiveEnegryImportSum;

	// TI : 1.0.3.8.1.255
	public GXDLMSRegister ReactiveEnergyImportT1;

	// TI : 1.0.3.8.2.255
	public GXDLMSRegister ReactiveEnergyImportT2;

	// TI : 1.0.3.8.3.255
	public GXDLMSRegister ReactiveEnergyImportT3;

	// TI : 1.0.3.8.4.255
	public GXDLMSRegister ReactiveEnergyImportT4;


	// TI : 1.0.4.8.0.255
	public GXDLMSRegister ReactiveEnegryExportSum;

	// TI : 1.0.4.8.1.255
	public GXDLMSRegister ReactiveEnergyExportT1;

	// TI : 1.0.4.8.2.255
	public GXDLMSRegister ReactiveEnergyExportT2;

	// TI : 1.0.4.8.3.255
	public GXDLMSRegister ReactiveEnergyExportT3;

	// TI : 1.0.4.8.4.255
	public GXDLMSRegister ReactiveEnergyExportT4;

	#endregion

	#region Абсолютная энергия

	// TI : 99.0.1.8.0.255
	public GXDLMSRegister ActiveEnegryAboluteSum;

	// TI : 99.0.21.7.0.255
	public GXDLMSRegister ActiveEnergyAboluteT1;

	// TI : 99.0.41.7.0.255
	public GXDLMSRegister ActiveEnergyAboluteT2;


	// TI : 99.0.61.7.0.255
	public GXDLMSRegister ActiveEnergyAboluteT3;

	// TI : 99.0.1.7.0.255
	public GXDLMSRegister ActiveEnergyAboluteT4;

	// TI : 99.0.1.8.0.255
	public GXDLMSRegister ReactiveEnegryAboluteSum;

	// TI : 99.0.21.7.0.255
	public GXDLMSRegister ReactiveEnergyAboluteT1;

	// TI : 99.0.41.7.0.255
	public GXDLMSRegister ReactiveEnergyAboluteT2;


	// TI : 99.0.61.7.0.255
	public GXDLMSRegister ReactiveEnergyAboluteT3;

	// TI : 99.0.1.7.0.255
	public GXDLMSRegister ReactiveEnergyAboluteT4;
	#endregion

	#region Дополнительные параметры

	// TI: Уровень GSM сигнала
	// TI : 0.0.99.13.164.255
	public GXDLMSRegister QualityGSMSignal;

	// TI:  Фильтр событий
	// TI: 0.0.97.98.10.255
	public GXDLMSData PushFilter;

	// TI: Cостояние инициативного выхода
	// TI: 0.0.97.98.0.255
	public GXDLMSData PushStatus;

	// TI: Сброс событий инициативного выхода
	// TI: 0.0.97.98.20.255
	public GXDLMSData PushReset;

	// TI: Пользователь GSM
	// TI: 0.0.99.13.166.255
	public GXDLMSData GsmUser;

	// TI: Пароль GSM
	// TI: 0.0.99.13.167.255
	public GXDLMSData GsmPassword;

	// TI: Sim ICCID
	// TI:0.0.99.13.165.255
	public GXDLMSData SimICCID;

	// TI: Настройки инициативных сообщений
	// TI: 0.0.25.9.0.255
	public GXDLMSPushSetup PushSetup;

    #endregion

    #region Профили
    // Дата и Время
    // TI: 0.0.1.0.0.255
    public GXDLMSClock Clock;

	// Профиль мгновенных значений
	// TI : 1.0.94.7.0.255
	public GXDLMSProfileGeneric CurrentProfile;

	// Пользовательский профиль
	// TI : 1.0.99.1.0.255
	public GXDLMSProfileGeneric UserProfile;

	// Профиль за 1 час
	// TI : 1.0.99.2.0.255
	public GXDLMSProfileGeneric OneHourProfile;

	// Суточный профиль
	// TI : 1.0.98.2.0.255
	public GXDLMSProfileGeneric DayProfile;

	// Месячный профиль
	// TI: 1.0.98.1.0.255
	public GXDLMSProfileGeneric MonthProfile;

	// Журнал напряжений
	// TI: 0.0.99.98.0.255
	public GXDLMSProfileGeneric EventVoltageProfile;

	// Журнал токов
	// TI: 0.0.99.98.1.255
	public GXDLMSProfileGeneric EventCurrentProfile;

	// Журнал включений/выключений
	// TI: 0.0.99.98.2.255
	public GXDLMSProfileGeneric EventTurnOnOffProfile;

	// Журнал программирования
	// TI: 0.0.99.98.3.255
	public GXDLMSProfileGeneric EventProgramingProfile;

	// Журнал внешних воздействий
	// TI: 0.0.99.98.4.255
	public GXDLMSProfileGeneric EventExternalInfluenceProfile;

	// Журнал коммуникационных событий
	// TI: 0.0.99.98.5.255
	public GXDLMSProfileGeneric EventCommunicationProfile;

	//Журнал контроля доступа
	// TI: 0.0.99.98.6.255
	public GXDLMSProfileGeneric EventAccessProfile;

	// Журнал самодиагностики
	// TI: 0.0.99.98.7.255
	public GXDLMSProfileGeneric EventSelfDiagProfile;

	// Журнал превышений тангенса
	// TI : 0.0.99.98.8.255
	public GXDLMSProfileGeneric EventTangentProfile;

	// Журнал коррекции времени
	// TI: 0.0.99.98.13.255
	public GXDLMSProfileGeneric EventTimeChangeProfile;

	// Журнал контроля блокиратора реле нагрузки
	// TI: 0.0.99.98.18.255
	public GXDLMSProfileGeneric EventLoadRelayLog;

	
	// Выход тангенса за порог на интервале интегрирования
	// TI: 0.0.99.98.12.255
	public GXDLMSProfileGeneric EventOutputTangens;

	// Журнал качества сети
	// TI: 0.0.99.98.9.255
	public GXDLMSProfileGeneric QualityLog;

	// Качество сети за расчетный период
	// TI: 0.0.99.98.15.255
	public GXDLMSProfileGeneric NetworkQualityThBillingPeriod;

    #endregion

    #region Справочие по кодам событий

    // Журнал напряжений
    public SortedList<int, string> EventVoltageCode;
   
   
	// Журнал токов


	public SortedList<int, string> EventCurrentCode;

	// Журнал включений/выключений
	public SortedList<int, string> EventTurnOnOffCode;
   

	// Журнал программирования

	public SortedList<int, string> EventProgramingCode;

    // Журнал программирования (тип порта)

    public SortedList<int, string> EventProgramingPortTypeCode;

    // Журнал внешних воздействий

    public SortedList<int, string> EventExternalInfluenceCode;

   

	// Журнал коммуникационных событий

	public SortedList<int, string> EventCommunicationCode;

   

	// Журнал токов

	public SortedList<int, string> EventAmperageCode;

   

	// Журнал контроля доступа

	public SortedList<int, string> EventAccessCode;

	

	// Журнал самодиагностики

	public SortedList<int, string> EventSelfDiagCode;

  

	// Журнал превышений тангенса

	public SortedList<int, string> EventTangentCode;

	// Журнал контроля мощности

	public SortedList<int, string> EventPowerCode;

	// Журнал качества сети
	public SortedList<int, string> EventQualityLog;

    #endregion

    #region Объекты интерфейсов связи

    // Настройка оптического порта
    // TI: 0.0.20.0.0.255
    public GXDLMSIECOpticalPortSetup opticalPortSetup;

	// Настройка HDLC Порт 1
	// TI: 0.0.22.0.0.255
	public GXDLMSHdlcSetup HdlcSetup1;

	// Настройка HDLC Порт 2
	// TI: 0.1.22.0.0.255
	public GXDLMSHdlcSetup HdlcSetup2;

	// Настройка GPRS
	// TI: 0.0.25.4.0.255
	public GXDLMSGprsSetup GprsSetup;

	// Автоматическое подключение
	// TI: 0.0.2.1.0.255
	public GXDLMSAutoConnect AutoConnect;

	// Специальные дни
	// TI: 0.0.11.0.0.255
	public GXDLMSSpecialDaysTable daysTable;

	// Реактивная энергия, экспорт
	// TI : 1.0.4.8.0.255
	public GXDLMSRegister totalEnergyValue4;

	// Реактивная энергия, импорт
	// TI : 1.0.3.8.0.255
	public GXDLMSRegister totalEnergyValue3;

	// Активная энергия, экспорт
	// TI : 1.0.2.8.0.255
	public GXDLMSRegister totalEnergyValue2;

	// Активная энергия, импорт
	// TI : 1.0.1.8.0.255
	public GXDLMSRegister totalEnergyValue1;

	// Дифференциальный ток, %
	// TI : 1.0.91.7.132.255
	public GXDLMSRegister ressidualCurrentPrecent;

	// Дифференциальный ток, А
	// TI : 1.0.91.7.131.255
	public GXDLMSRegister residualCurrentA;

	// Частота
	// TI : 1.0.14.7.0.255
	public GXDLMSRegister Frequency1;

	// Ток нейтрали
	// TI : 1.0.91.7.0.255
	public GXDLMSRegister CurrentN1;

	// Дифференциальный ток, А
	// TI : 1.0.11.7.0.255
	public GXDLMSRegister CurrentSum1;

	// Напряжение фазы
	// TI: 1.0.12.7.0.255
	public GXDLMSRegister VoltageSum1;

	// Коэффициент активной мощности (cos) сумма
	// TI : 1.0.13.7.0.255
	public GXDLMSRegister PowerFactorActiveSum1;

	// Реактивная мощность сумма
	// TI : 1.0.3.7.0.255
	public GXDLMSRegister ReactivePowerSum1;

	// Активная мощность сумма
	// TI: 1.0.1.7.0.255
	public GXDLMSRegister ActivePowerSum1;

	//  Полная мощность сумма
	// TI : 1.0.9.7.0.255
	public GXDLMSRegister ApparentPowerSum1;

	// Текущий активный тариф
	// TI: 0.0.96.14.0.255
	public GXDLMSData currentActiveTariff;

    // Номер аварийного тарифа
    // TI : 0.0.96.5.131.255
    public GXDLMSData emergencyTariffNumber;

    // Версия ПО ПУ
    // TI : 0.0.96.1.8.255
    public GXDLMSData deviceId;

    // Тарифы
    // TI: 0.0.13.0.0.255
    public GXDLMSActivityCalendar calendar;

    // Tcp Udp настройки
    // TI: 0.2.25.0.0.255
    public GXDLMSTcpUdpSetup tcpUdpSetup;

    // IP 4 setup
    // TI : 0.0.25.1.0.255
    public GXDLMSIp4Setup ip4Setup;

    // Периодичность опроса
    // TI : 1.0.0.8.4.255
    public GXDLMSData recordingInterval;

    // Периодичность опроса2
    // TI : 1.0.0.8.5.255
    public GXDLMSData recordingIntervalTwo;

    // Контроль мощности
    // TI: 0.0.99.98.16.255
    public GXDLMSProfileGeneric powerControl;

    // АртурСрез
    // TI : 1.0.99.164.0.255
    public GXDLMSProfileGeneric telnozaSrez;

    // Активная мощность (сумма по фазам)
    // TI : 1.0.1.7.0.255
    public GXDLMSRegister ActiveEnergy;

    // Реактивная мощность (сумма по фазам)
    // TI : 1.0.3.7.0.255
    public GXDLMSRegister ReactiveEnergy;


    // Активная энергия, импорт(по всем тарифам суммарно)
    // TI : 1.0.1.8.0.101
    public GXDLMSRegister ActiveEnergyImport;

	// Активная энергия, импорт Тариф 1
	// TI: 1.0.1.8.1.101
	public GXDLMSRegister ActiveEnrgT1;

	// Активная энергия, импорт Тариф 2
	// TI: 1.0.1.8.2.101
	public GXDLMSRegister ActiveEnrgT2;

	// Активная энергия, импорт Тариф 3
	// TI: 1.0.1.8.3.101
	public GXDLMSRegister ActiveEnrgT3;

	// Активная энергия, импорт Тариф 4
	// TI: 1.0.1.8.4.101
	public GXDLMSRegister ActiveEnrgT4;


	// Активная энергия, экспорт(по всем тарифам суммарно)
	// TI : 1.0.2.8.0.101
	public GXDLMSRegister ActiveErngExport;

	// Активная энергия, экспорт Тариф 1
	// TI: 1.0.2.8.1.101
	public GXDLMSRegister ActiveErngExportT1;

	// Активная энергия, экспорт Тариф 2
	// TI: 1.0.2.8.2.101
	public GXDLMSRegister ActiveErngExportT2;

	// Активная энергия, экспорт Тариф 3
	// TI: 1.0.2.8.3.101
	public GXDLMSRegister ActiveErngExportT3;


	// Активная энергия, экспорт Тариф 4
	// TI: 1.0.2.8.4.101
	public GXDLMSRegister ActiveErngExportT4;


	// Реактивная энергия, импорт(по всем тарифам суммарно)
	// TI : 1.0.3.8.0.101
	public GXDLMSRegister ReactiveEnrgImort;


	// Реактивная энергия, импорт Тариф 1
	// TI: 1.0.3.8.1.101
	public GXDLMSRegister ReactiveEnrgImortT1;


	// Реактивная энергия, импорт Тариф 2
	// TI: 1.0.3.8.2.101
	public GXDLMSRegister ReactiveEnrgImortT2;


	// Реактивная энергия, импорт Тариф 3
	// TI: 1.0.3.8.3.101
	public GXDLMSRegister ReactiveEnrgImortT3;


	// Реактивная энергия, импорт Тариф 4
	// TI: 1.0.3.8.4.101
	public GXDLMSRegister ReactiveEnrgImortT4;


	// Реактивная энергия, экспорт(по всем тарифам суммарно)
	// TI : 1.0.4.8.0.101
	public GXDLMSRegister ReactiveEnrgExport;


	// Реактивная энергия, экспорт Тариф 1
	// TI: 1.0.4.8.1.101
	public GXDLMSRegister ReactiveEnrgExportT1;


	// Реактивная энергия, экспорт Тариф 2
	// TI: 1.0.4.8.2.101
	public GXDLMSRegister ReactiveEnrgExportT2;


	// Реактивная энергия, экспорт Тариф 3
	// TI: 1.0.4.8.3.101
	public GXDLMSRegister ReactiveEnrgExportT3;


	// Реактивная энергия, экспорт Тариф 4
	// TI: 1.0.4.8.4.101
	public GXDLMSRegister ReactiveEnrgExportT4;

    // Блокиратор реле нагрузки
    // TI: 0.0.96.4.3.255
    public GXDLMSData BlockReleStress;


    // Порог фиксации магнитного поля
    //TI: 1.0.164.51.3.255
    public GXDLMSRegister magneticField;


    // Согласованное напряжение
    //TI: 1.0.0.6.4.255
    public GXDLMSRegister matchedVoltage;


    // Перенапряжение порог, %
    //TI: 1.0.12.35.1.255
    public GXDLMSRegister voltageSurgePrecent;


    // Перенапряжение порог, В
    //TI: 1.0.12.35.0.255
    public GXDLMSRegister voltageSurgeVolt;


    // Провал напряжения порог, %
    //TI: 1.0.12.31.1.255
    public GXDLMSRegister voltageDipPrecent;


    // Провал напряжения порог, В
    //TI: 1.0.12.31.0.255
    public GXDLMSRegister voltageDipVolt;


    // Пропадание напряжения, %
    //TI: 1.0.12.39.1.255
    public GXDLMSRegister powerFailurePrecent;


    // Пропадание напряжения, В
    //TI: 1.0.12.39.0.255
    public GXDLMSRegister powerFailureVolt;


    // Порог контроля мощности
    //TI: 1.0.15.35.128.255
    public GXDLMSRegister powerControlObj;


    // Порог в часы пиковых нагрузок
    //TI: 1.0.15.35.130.255
    public GXDLMSRegister powerControlHours;


    // Первый час
    // TI: 0.0.128.1.0.255
    public GXDLMSData oneHour;

    // Второй час
    // TI: 0.0.128.2.0.255
    public GXDLMSData twoHour;

    // Дифференциальный ток Порог
    // TI: 1.0.91.35.132.255
    public GXDLMSRegister porog;

    // Дифференциальный ток Продолжительность
    // TI: 1.0.91.44.132.255 
    public GXDLMSRegister porogTime;

    // Тангенс нагрузки, Порог
    // TI: 1.0.131.35.0.255
    public GXDLMSRegister porogTang;

    // Очистка пуша
    // TI: 0.0.99.13.168.255
    public GXDLMSData cleanPush;

    // Отоброжаемые объекты
    // TI: 0.0.21.0.1.255
    public GXDLMSProfileGeneric displayObject;

    // Считыватель
    // TI: 0.0.40.0.2.255
    public GXDLMSAssociationLogicalName readerAccess;

    // Конфигуратор
    // TI: 0.0.40.0.3.255
    public GXDLMSAssociationLogicalName configAccess;

    // Количество перенапряжений
    // TI: 1.0.148.36.0.255
    public GXDLMSRegister countOverEnergy;

    // Суммарное время отклонения напряжения
    // TI: 1.0.147.133.0.255
    public GXDLMSRegister sumTimeEnergy;

    // Коэффициент реактивной мощности
    // TI: 1.0.131.7.0.255
    public GXDLMSRegister cfReactPower;

    // Продолжительность контроля тангенса нагрузки
    // TI: 1.0.131.44.0.255
    public GXDLMSRegister controlTgTime;


    // Период обновление ЖКИ
    // TI: 0.0.21.0.1.255
    public GXDLMSProfileGeneric periodDisplay;

    // ЖКИ
    // TI: 0.0.96.4.1.255
    public GXDLMSData JKI;

    // Конец расчетного периода
    // TI: 0.0.15.0.0.255
    public GXDLMSActionSchedule schedule;

    // Коэффициент реактивной мощности
    // TI: 1.0.131.27.0.255
    public GXDLMSRegister cefReactPower;

    // Напряжение прямой последовательности
    // TI: 1.0.132.7.0.255
    public GXDLMSRegister PositiveSequenceVoltage;

    // Напряжение обратной последовательности
    // TI: 1.0.133.7.0.255
    public GXDLMSRegister NegativeSequenceVoltage;

    // Напряжение нулевой последовательности
    // TI: 1.0.134.7.0.255
    public GXDLMSRegister ZeroSequenceVoltage;

    // Коэффициент не симметрии напряжений по обратной последовательности
    // TI: 1.0.135.7.0.255
    public GXDLMSRegister NegativeVoltageUnbalance;

    // Коэффициент не симметрии напряжений по нулевой последовательности
    // TI: 1.0.136.7.0.255
    public GXDLMSRegister ZeroSequenceVoltageUnbalance;

    // Порог для фиксации коэффициента не симметрии напряжений
    // TI: 1.0.133.35.0.255
    public GXDLMSRegister ThresholdFixingVoltageUnbalance;

    // Коэффициент не симметрии по обратной последовательности
    // TI: 1.0.133.44.0.255
    public GXDLMSRegister NegativeSequenceUnbalance;

    // Порог отклонения по частоте
    // TI: 1.0.145.35.0.255
    public GXDLMSRegister FrequencyDeviationThreshold;

    // Напряжение Ua
    // TI: 1.0.32.7.0.255
    public GXDLMSRegister voltageUa;

    // Ток Ia
    // TI: 1.0.31.7.0.255
    public GXDLMSRegister amperageIa;

    // Ток Ib
    // TI: 1.0.51.7.0.255
    public GXDLMSRegister amperageIb;

    // Ток Ic
    // TI: 1.0.71.7.0.255
    public GXDLMSRegister amperageIc;

    // Коэф. мощности фазы А
    // TI: 1.0.33.7.0.255
    public GXDLMSRegister  PhaseA_PowerFactor;

    // Коэф. мощности фазы B
    // TI: 1.0.53.7.0.255
    public GXDLMSRegister PhaseB_PowerFactor;

    // Коэф. мощности фазы C
    // TI: 1.0.73.7.0.255
    public GXDLMSRegister PhaseC_PowerFactor;

    // Коэффициент реактивной мощности фазы А
    // TI: 1.0.128.7.0.255
    public GXDLMSRegister PhaseA_ReactivePowerFactor;

    // Коэффициент реактивной мощности фазы B
    // TI: 1.0.129.7.0.255
    public GXDLMSRegister PhaseB_ReactivePowerFactor;

    // Коэффициент реактивной мощности фазы С
    // TI: 1.0.130.7.0.255
    public GXDLMSRegister PhaseC_ReactivePowerFactor;

    // Активная мощность фазы А
    // TI: 1.0.21.7.0.255
    public GXDLMSRegister PhaseA_ActivePower;

    // Активная мощность фазы В
    // TI: 1.0.41.7.0.255
    public GXDLMSRegister PhaseB_ActivePower;

    // Активная мощность фазы C
    // TI: 1.0.61.7.0.255
    public GXDLMSRegister PhaseC_ActivePower;

    // Реактивная мощность фазы А
    // TI: 1.0.23.7.0.255
    public GXDLMSRegister PhaseA_ReactivePower;

    // Реактивная мощность фазы В
    // TI: 1.0.43.7.0.255
    public GXDLMSRegister PhaseB_ReactivePower;

    // Реактивная мощность фазы С
    // TI: 1.0.63.7.0.255
    public GXDLMSRegister PhaseC_ReactivePower;

    // Полная мощность фазы А
    // TI: 1.0.29.7.0.255
    public GXDLMSRegister PhaseA_ApparentPower;

    // Полная мощность фазы В
    // TI: 1.0.49.7.0.255
    public GXDLMSRegister PhaseB_ApparentPower;

    // Полная мощность фазы С
    // TI: 1.0.69.7.0.255
    public GXDLMSRegister PhaseC_ApparentPower;

    // Угол UI фазы A
    // TI: 1.0.81.7.4.255
    public GXDLMSRegister AngleUI_PhaseA;

    // Угол UI фазы B
    // TI: 1.0.81.7.15.255
    public GXDLMSRegister AngleUI_PhaseB;

    // Угол UI фазы C
    // TI: 1.0.81.7.26.255
    public GXDLMSRegister AngleUI_PhaseC;

    // Частота
    // TI: 1.0.14.7.0.255
    public GXDLMSRegister Frequency3phase;

    // Напряжение Ub
    // TI: 1.0.52.7.0.255
    public GXDLMSRegister voltageUb;

    // Напряжение Uc
    // TI: 1.0.72.7.0.255
    public GXDLMSRegister voltageUc;

    // Напряжение Uab
    // TI: 1.0.124.7.0.255
    public GXDLMSRegister voltageUab;

    // Напряжение Ubc
    // TI: 1.0.125.7.0.255
    public GXDLMSRegister voltageUbc;

    // Напряжение Uca
    // TI: 1.0.126.7.0.255
    public GXDLMSRegister voltageUca;


    // Угол Uab
    // TI: 1.0.81.7.10.255
    public GXDLMSRegister angleUab;

    // Угол Ubc
    // TI: 1.0.81.7.21.255
    public GXDLMSRegister angleUbc;

    // Угол Uca
    // TI: 1.0.81.7.2.255
    public GXDLMSRegister angleUca;

    // Заводской номер ПУ
    // TI: 0.0.96.1.0.255
    public GXDLMSData serialNumberPU;


    // Тип ПУ
    // TI: 0.0.96.1.1.255
    public GXDLMSData typePU;


    // Версия метрологического ПУ
    // TI: 0.0.96.1.2.255
    public GXDLMSData metrologySoftwareVersion;

    // Наименование производителя
    // TI: 0.0.96.1.3.255
    public GXDLMSData manufacturerName;

    // Дата выпуска ПУ
    // TI: 0.0.96.1.4.255
    public GXDLMSData PUReleaseDate;

    // Версия спецификации СПОДЭС
    // TI: 0.0.96.1.6.255
    public GXDLMSData VersionSPODESSpecification;

    // Коэффициент трансформации по току
    // TI: 1.0.0.4.2.255
    public GXDLMSData CurrentTransformationRatio;

    // Коэффициент трансформации по напряжению
    // TI: 1.0.0.4.3.255
    public GXDLMSData VoltageTransformationRatio;

    // Номинальное напряжение
    // TI: 1.0.0.6.0.255
    public GXDLMSRegister RatedVoltage;

    // Номинальный ток
    // TI: 1.0.0.6.1.255
    public GXDLMSRegister RatedCurrent;

    // Номинальная частота
    // TI: 1.0.0.6.2.255
    public GXDLMSRegister RatedFrequency;

    // Максимальный ток
    // TI: 1.0.0.6.3.255
    public GXDLMSRegister MaximumCurrent;

    // Согласованное напряжение электропитания
    // TI: 1.0.0.6.4.255
    public GXDLMSRegister MatchedPowerSupplyVoltage;

    // Постоянная счетчика для активной энергии
    // TI: 1.0.0.3.3.255
    public GXDLMSData MeterConstantActiveEnergy;

    // Постоянная счетчика для реактивной энергии
    // TI: 1.0.0.3.4.255
    public GXDLMSData MeterConstantReactiveEnergy;

    // Модель ПУ
    // TI: 0.0.96.1.9.255
    public GXDLMSData modelPU;

    // Активная энергия нарастающим итогом фаза А, импорт
    // TI: 1.0.21.8.0.255
    public GXDLMSRegister ActiveEnergyItogPhAImport;

    // Активная энергия нарастающим итогом фаза B, импорт
    // TI: 1.0.41.8.0.255
    public GXDLMSRegister ActiveEnergyItogPhBImport;

    // Активная энергия нарастающим итогом фаза C, импорт
    // TI: 1.0.61.8.0.255
    public GXDLMSRegister ActiveEnergyItogPhCImport;

    // Активная энергия нарастающим итогом фаза А, экспортт
    // TI: 1.0.22.8.0.255
    public GXDLMSRegister ActiveEnergyItogPhAExport;

    // Активная энергия нарастающим итогом фаза B, экспортт
    // TI: 1.0.42.8.0.255
    public GXDLMSRegister ActiveEnergyItogPhBExport;

    // Активная энергия нарастающим итогом фаза C, экспортт
    // TI: 1.0.62.8.0.255
    public GXDLMSRegister ActiveEnergyItogPhCExport;



    // Реактивная энергия нарастающим итогом фаза А, импорт
    // TI: 1.0.23.8.0.255
    public GXDLMSRegister ReactiveEnergyItogPhAImport;

    // Реактивная энергия нарастающим итогом фаза B, импорт
    // TI: 1.0.43.8.0.255
    public GXDLMSRegister ReactiveEnergyItogPhBImport;

    // Реактивная энергия нарастающим итогом фаза C, импорт
    // TI: 1.0.63.8.0.255
    public GXDLMSRegister ReactiveEnergyItogPhCImport;

    // Реактивная энергия нарастающим итогом фаза А, экспорт
    // TI: 1.0.24.8.0.255
    public GXDLMSRegister ReactiveEnergyItogPhAExport;

    // Реактивная энергия нарастающим итогом фаза B, экспорт
    // TI: 1.0.44.8.0.255
    public GXDLMSRegister ReactiveEnergyItogPhBExport;

    // Реактивная энергия нарастающим итогом фаза C, экспорт
    // TI: 1.0.64.8.0.255
    public GXDLMSRegister ReactiveEnergyItogPhCExport;


    // Журнал напряжений 3ф
    // TI: 0.0.99.98.0.255
    public GXDLMSProfileGeneric EventVoltageProfile3ph;
    #endregion
    #region Управление отключением
    // Управление отключения
    // TI: 0.0.96.3.10.255
    public GXDLMSDisconnectControl disconnectControl;

    // Лимитер по крышке клеммы/корпуса
    // TI: 0.0.97.98.11.255
    public GXDLMSData TerminalCover;

    // Ограничитель по мощности
    // TI: 0.0.17.0.0.255
    public GXDLMSLimiter PowerLimiter;

    // Ограничитель по току (любая фаза)
    // TI: 0.0.17.0.1.255
    public GXDLMSLimiter AmperageLimiter;

    // Ограничитель по напряжению (любая фаза)
    // TI: 0.0.17.0.2.255
    public GXDLMSLimiter VoltageLimiter;

    // Ограничитель по магнитному полю
    // TI: 0.0.17.0.3.255
    public GXDLMSLimiter MagneticLimiter;

    // Ограничитель по температуре
    // TI: 0.0.17.0.5.255
    public GXDLMSLimiter TemperatureLimiter;

    // Ограничитель по небалансу
    // TI: 0.0.17.0.4.255
    public GXDLMSLimiter ImbalanceLimiter;

    #endregion

    #region Создание объектов

    /// <summary>
    /// Despite its name, this factory returns a plain GXDLMSData and not a limiter. The
    /// terminal-cover object it builds is therefore handled like any other simple data value, with
    /// no limiter attributes. Only the logical name and description are set; the value stays at the
    /// library default until something reads or assigns it. The constructor always passes its own
    /// description, so the default argument is never used there.
    /// </summary>
    private static GXDLMSData CreateTerminalCover(string logicalName, string description = "ХЗ")
	{
		// The target-typed new() takes its type from the method's return type. Changing that
		// return type silently changes which class gets created, with no change needed in this
		// expression.
		return new()
		{
			LogicalName = logicalName,
			Description = description
		};
	}

	/// <summary>
	/// Creates an empty GXDLMSLimiter that carries only its identity. Thresholds, the monitored
	/// value and emergency profiles are left at library defaults. Six constructor fields use this
	/// factory, one for each limit kind, with logical names that differ only in the E group of the
	/// OBIS code.
	/// </summary>
	private static GXDLMSLimiter CreateLimiter(string logicalName, string description = "ХЗ")
	{
		// The initializer runs after the parameterless constructor of GXDLMSLimiter, so
		// LogicalName and Description override whatever that constructor set. Every other
		// attribute keeps its default.
		return new()
		{
			LogicalName = logicalName,
			Description = description
		};
	}

	/// <summary>
	/// Creates an empty GXDLMSDisconnectControl holding only a logical name and a description. The
	/// output state and control mode are not set here. They keep the library's defaults until read
	/// from the device or assigned by other code.
	/// </summary>
	private static GXDLMSDisconnectControl CreateDisconnectControl(string logicalName, string description = "ХЗ")
	{
		return new()
		{
			LogicalName = logicalName,
			Description = description
		};
	}

	/// <summary>
	/// Creates a special-days table object with an empty identity-only setup. Its entries list is
	/// left at the library default, so the table must be read or filled before its days mean
	/// anything.
	/// </summary>
	private static GXDLMSSpecialDaysTable CreateDaysTable(string logicalName, string description = "ХЗ")
	{
		return new()
		{
			LogicalName = logicalName,
			Description = description
		};
	}

	/// <summary>
	/// Creates an empty GPRS setup object. It sets no APN, PIN or quality-of-service data, only the
	/// name and description used to address it on the device.
	/// </summary>
	private static GXDLMSGprsSetup CreateGprsSetup(string logicalName, string description = "ХЗ")
	{
		return new()
		{
			LogicalName = logicalName,
			Description = description
		};
	}

	/// <summary>
	/// Creates an empty auto-connect object with only its name and description. The parameter is
	/// named differently from the other factories, but it is assigned to Description in the same
	/// way.
	/// </summary>
	private static GXDLMSAutoConnect CreateAutoConnect(string logicalName, string desctiption = "ХЗ")
	{
		return new()
		{
			LogicalName = logicalName,
			Description = desctiption
		};
	}

	/// <summary>
	/// Creates an empty HDLC setup object. The constructor calls it twice, and the two logical
	/// names differ only in the B group, which keeps the two ports' setups apart.
	/// </summary>
	private static GXDLMSHdlcSetup CreateHdlcSetup(string logicaName, string description = "ХЗ")
	{
		return new()
		{
			LogicalName = logicaName,
			Description = description
		};
	}

	/// <summary>
	/// Creates an empty IEC optical port setup object carrying only identity. Communication speed
	/// and listening window keep the library defaults.
	/// </summary>
	private static GXDLMSIECOpticalPortSetup CreateOpticalPortSetup(string logicalName, string description = "ХЗ")
	{
		return new()
		{
			LogicalName = logicalName,
			Description = description
		};
	}

	/// <summary>
	/// Creates a register whose Scaler defaults to 0.001, a multiplier of ten to the minus third.
	/// For example, a raw integer 230456 read into a register with this scaler stands for 230.456
	/// in its unit. No constructor call passes the scalar argument, so every register made through
	/// this factory gets 0.001. Registers created with inline new() initializers elsewhere in the
	/// constructor do not pass through here and keep the library's own default Scaler.
	/// </summary>
	private static  GXDLMSRegister CreateSPODESRegister(string logicalName, string description = "ХЗ", double scalar = 0.001)
	{
		// Description is set before LogicalName and Scaler in this initializer. The three setters
		// touch different properties, so the order has no effect on the result.
		return new()
		{
			Description = description,
			LogicalName = logicalName,
			Scaler = scalar
		};
	}

	/// <summary>
	/// Creates a GXDLMSData with only a description and logical name. Its Value stays at the
	/// library default until read, so the data type of the value is fixed by whatever is read in
	/// later.
	/// </summary>
	private static GXDLMSData CreateSPODESData(string logicalName, string description = "ХЗ")
	{
		return new()
		{
			Description = description,
			LogicalName = logicalName
		};
	}

	/// <summary>
	/// Creates a clock object holding only identity. Time, time zone and daylight-saving fields
	/// stay at their defaults until the device's clock object is read.
	/// </summary>
	private static GXDLMSClock CreateSPODESClock(string logicalName, string description = "ХЗ")
	{
		return new()
		{
			Description = description,
			LogicalName = logicalName
		};
	}

	/// <summary>
	/// Creates a generic profile, which the constructor uses both for load profiles and for event
	/// journals. Only the name and description are set. Capture objects, capture period, sort
	/// settings and the buffer keep the library defaults, so rows can only be interpreted after the
	/// capture objects have been read from the meter.
	/// </summary>
	private static GXDLMSProfileGeneric CreateSPODESProfile(string logicalName, string description = "ХЗ")
	{
		return new()
		{
			Description = description,
			LogicalName = logicalName
		};

	}



	// Журнал качества сети
	private static SortedList<int, string> CreateQualityLog()
	{
		// Keys are mostly powers of two, from 1 up to 32768, so each key stands for one bit of a
		// status word. Key 48 is the only combined value; it equals 16 OR 32 and has its own text.
		// Any other combination, such as 24 (8 OR 16), has no entry. To get text for each flag,
		// such a value has to be split into its single-bit keys. Adding a key that already exists
		// throws ArgumentException when the table is built, which aborts the whole constructor.
		return new()
		{
			{1, "Снижение напряжения более, чем на 10%"},
			{2, "Резерв"},
			{4, "Резерв"},
			{8, "Повышение напряжения более, чем на 10%"},
			{16, "Снижение частоты более, чем на 0,4 Гц"},
			{32, "Снижение частоты более, чем на 0,2 Гц"},
			{48, "Снижение частоты более, чем на 0,2 Гц и на 0,4"},
			{64, "Увеличение частоты более, чем на 0,2 Гц"},
			{128, "Увеличение частоты более, чем на 0,4 Гц"},
			{256, "Резерв"},
			{512, "Резерв"},
			{1024, "Резерв"},
			{2048, "Резерв"},
			{4096, "Резерв"},
			{8192, "Резерв"},
			{16384, "Снижение частоты более, чем на заданный порог"},
			{32768, "Увеличение частоты более, чем на заданный порог"},



		};
	}

	/// <summary>
	/// Maps power-control journal states to text. The table holds three keys: 0 for normal, 1 for a
	/// limit exceeded on the hourly integration interval, and 2 for the same during peak-load
	/// hours. Unlike the other tables it includes a zero key, so a zero status has a description.
	/// </summary>
	private static SortedList<int, string> CreatePowerLog()
	{
		// SortedList keeps entries ordered by key whatever order the initializer uses. The indexer
		// throws KeyNotFoundException for an absent code, while TryGetValue simply returns false.
		return new()
		{
			{ 0, "Нормальное состояние мощности" },
			{ 1, "Превышение заданного уровня активной мощности на часовом интервале интегрирования" },
			{ 2, "Превышение заданного уровня активной мощности на часовом интервале интегрирования в часы пиковых нагрузок" }

		};
	}


	// Журнал напряжений
	private static SortedList<int, string> CreateEventVoltageCode()
	{
		// Covers voltage-journal codes 1 to 28 with no gaps. Most codes come in pairs, an odd code
		// for an event's start or loss and the next even code for its end or recovery. For
		// example, 13 and 14 bracket a phase A overvoltage. A code above 28 has no entry.
		return new()
		{
			{1, "Фаза A - пропадание напряжения"},
			{2, "Фаза A - восстановление напряжения"},
			{3, "Фаза B - пропадание напряжения"},
			{4, "Фаза B - восстановление напряжения"},
			{5, "Фаза C - пропадание напряжения"},
			{6, "Фаза C - восстановление напряжения"},
			{7, "Превышение напряжения любой фазы"},
			{8, "Окончание перенапряжения любой фазы"},
			{9, "Низкое напряжение любой фазы - начало"},
			{10, "Низкое напряжение любой фазы - окончание"},
			{11, "Превышение коэффициента несимметрии напряжений по обратной последовательности - начало"},
			{12, "Превышение коэффициента несимметрии напряжений по обратной последовательности - окончание"},
			{13, "Фаза A - перенапряжение - начало"},
			{14, "Фаза A - перенапряжение - окончание"},
			{15, "Фаза B - перенапряжение - начало"},
			{16, "Фаза B - перенапряжение - окончание"},
			{17, "Фаза C - перенапряжение - начало"},
			{18, "Фаза C - перенапряжение - окончание"},
			{19, "Фаза A - провал - начало"},
			{20, "Фаза A - провал - окончание"},
			{21, "Фаза B - провал - начало"},
			{22, "Фаза B - провал - окончание"},
			{23, "Фаза C - провал - начало"},
			{24, "Фаза C - провал - окончание"},
			{25, "Неправильная последовательность фаз - начало"},
			{26, "Неправильная последовательность фаз - окончание"},
			{27, "Прерывание напряжения"},
			{28, "Восстановление напряжения"}

		};
	}


	// Журнал токов
	private static SortedList<int, string> CreateEventCurrentCode()
	{
		// Covers current-journal codes 1 to 38 with no gaps, paired as odd start and even end as
		// in the voltage table. For example, 7 marks a broken phase A current transformer and 8
		// marks its recovery.
		return new()
		{
			{1, "Фаза A - экспорт начало"},
			{2, "Фаза A - экспорт окончание"},
			{3, "Фаза B - экспорт начало"},
			{4, "Фаза B - экспорт окончание"},
			{5, "Фаза C - экспорт начало"},
			{6, "Фаза C - экспорт окончание"},
			{7, "Обрыв трансформатора тока фазы A"},
			{8, "Восстановление трансформатора тока фазы A"},
			{9, "Обрыв трансформатора тока фазы B"},
			{10, "Восстановление трансформатора тока фазы B"},
			{11, "Обрыв трансформатора тока фазы C"},
			{12, "Восстановление трансформатора тока фазы C"},
			{13, "Небаланс токов - начало"},
			{14, "Небаланс токов - окончание"},
			{15, "Замыкание трансформатора тока - начало"},
			{16, "Окончание замыкания трансформатора тока"},
			{17, "Превышение тока любой фазы - начало"},
			{18, "Окончание превышения тока любой фазы"},
			{19, "Фаза A - наличие тока при отсутствии напряжения - начало"},
			{20, "Фаза A - наличие тока при отсутствии напряжения - окончание"},
			{21, "Фаза B - наличие тока при отсутствии напряжения - начало"},
			{22, "Фаза B - наличие тока при отсутствии напряжения - окончание"},
			{23, "Фаза C - наличие тока при отсутствии напряжения - начало"},
			{24, "Фаза C - наличие тока при отсутствии напряжения - окончание"},
			{25, "Фаза A - превышение максимального тока - начало"},
			{26, "Фаза A - превышение максимального тока - окончание"},
			{27, "Фаза B - превышение максимального тока - начало"},
			{28, "Фаза B - превышение максимального тока - окончание"},
			{29, "Фаза C - превышение максимального тока - начало"},
			{30, "Фаза C - превышение максимального тока - окончание"},
			{31, "Наличие тока при отсутствии напряжения (обрыв нейтрали)"},
			{32, "Наличие тока при отсутствии напряжения(обрыв нейтрали) - окончание"},
			{33, "Обратный поток мощности(экспорт тока) в однонаправленном счётчике - начало"},
			{34, "Обратный поток мощности(экспорт тока) в однонаправленном счётчике - окончание"},
			{35, "Разнонаправленная мощность по фазам в трёхфазном и однофазном двухэлементном счётчике - начало"},
			{36, "Разнонаправленная мощность по фазам в трёхфазном и однофазном двухэлементном счётчике – окончание"},
			{37, "Наличие тока при выключенном реле нагрузки – начало"},
			{38, "Наличие тока при выключенном реле нагрузки – окончание"}

		};
	}



	// Журнал включений/выключений
	private static SortedList<int, string> CreateEventTurnOnOffCode()
	{
		// Covers on/off journal codes 1 to 29 without gaps, plus a lone key 50. Codes 30 to 49 are
		// absent, so looking them up with the indexer throws. Unlike the voltage and current
		// tables, the odd/even pairing here is not uniform: the order varies, as with 1 for power
		// off and 2 for power on.
		return new()
		{
			{1, "Выключение питания ПУ"},
			{2, "Включение питания ПУ"},
			{3, "Выключение абонента - дистанционное"},
			{4, "Включение абонента - дистанционное"},
			{5, "Получение разрешения на включение абоненту"},
			{6, "Выключение реле нагрузки абонентом"},
			{7, "Включение реле нагрузки абонентом"},
			{8, "Выключение локальное по превышению лимита мощности"},
			{9, "Выключение локальное по превышению максимального тока"},
			{10, "Выключение локальное при воздействии магнитного поля"},
			{11, "Выключение локальное по превышению напряжения"},
			{12, "Включение локальное при возвращение напряжения в норму"},
			{13, "Выключение локальное по наличию тока при отсутствии напряжения"},
			{14, "Выключение локальное по разбалансу токов"},
			{15, "Выключение локальное по температуре"},
			{16, "Включение резервного питания"},
			{17, "Отключение резервного питания"},
			{18, "Выключение локальное при вскрытии клеммной крышки или корпуса"},
			{19, "Выключение реле при превышении лимитов энергии по тарифам"},
			{20, "Включение реле после выключения по причине превышения активной мощности"},
			{21, "Включение реле после выключения по причине превышения тока"},
			{22, "Включение реле после выключения по причине превышения небаланса токов"},
			{23, "Включение реле после возвращения температуры в норму"},
			{24, "Включение реле после возвращения магнитного поля в норму"},
			{25, "Выключение реле через арбитр"},
			{26, "Включение реле через арбитр"},
			{27, "Включение реле через физический блокиратор"},
			{28, "Выключение реле через физический блокиратор"},
			{29, "Полное пропадание питания ПУ"},
			{50, "непонятное событие"}

		};
	}



	// Журнал программирования
	private static SortedList< int, string> CreateEventProgramingPortTypeCode()
	{
		// Holds only three keys, 9, 18 and 35, mapped to the port names given in their texts. Any
		// other port value is missing from the table. This table is separate from the event-code
		// table and is kept in its own field.
		return new()
		{
			{9, "Opto" },
			{18, "RS-485" },
			{35, "GSM" }

		};
	}


    /// <summary>
    /// Covers programming-journal codes 1 to 150 with no gaps. Keys must be unique or construction
    /// throws, but texts may repeat. Entries 81 and 120 carry the reserved text. New codes have to
    /// be added with keys that are not already present.
    /// </summary>
    private static SortedList<int, string> CreateEventProgramingCode()
	{
		// The trailing comma after the last entry is allowed by C# collection initializers and
		// adds nothing to the list.
		return new()
		{
			{1, "Изменение адреса или скорости обмена RS-485 - 1"},
			{2, "Изменение адреса или скорости обмена RS-485 - 2"},
			{3, "Установка времени"},
			{4, "Изменение параметров перехода на летнее время"},
			{5, "Изменение сезонного профиля тарифного расписания(ТР)"},
			{6, "Изменение недельного профиля ТР"},
			{7, "Изменение суточного профиля ТР"},
			{8, "Изменение даты активации ТР"},
			{9, "Активация ТР"},
			{10, "Изменение расчетного дня / часа(РДЧ)"},
			{11, "Изменение режима индикации(параметры)"},
			{12, "Изменение режима индикации(автопереключение)"},
			{13, "Изменение пароля низкой секретности(на чтение)"},
			{14, "Изменение пароля высокой секретности(на запись)"},
			{15, "Изменение данных точки учета"},
			{16, "Изменение коэффициента трансформации по току"},
			{17, "Изменение коэффициента трансформации по напряжению"},
			{18, "Изменение параметров линии для вычисления потерь в ЛЭП"},
			{19, "Изменение лимита мощности для отключения"},
			{20, "Изменение интервала времени на отключение по мощности"},
			{21, "Изменение интервала времени на отключение по превышению максимального тока"},
			{22, "Изменение интервала времени на отключение по максимальному напряжению"},
			{23, "Изменение интервала времени на отключение по воздействию магнитного поля"},
			{24, "Изменение порога для фиксации перерыва в питании"},
			{25, "Изменение порога для фиксации перенапряжения"},
			{26, "Изменение порога для фиксации провала напряжения"},
			{27, "Изменение порога для фиксации превышения тангенса"},
			{28, "Изменение порога для фиксации коэффициента несимметрии напряжений"},
			{29, "Изменение согласованного напряжения"},
			{30, "Изменение интервала интегрирования пиковой мощности"},
			{31, "Изменение периода захвата профиля 1"},
			{32, "Изменение периода захвата профиля 2"},
			{33, "Изменение режима подсветки LCD"},
			{34, "Изменение режима телеметрии 1"},
			{35, "Очистка месячного журнала"},
			{36, "Очистка суточного журнала"},
			{37, "Очистка журнала напряжения"},
			{38, "Очистка журнала тока"},
			{39, "Очистка журнала вкл./ выкл."},
			{40, "Очистка журнала внешних воздействий"},
			{41, "Очистка журнала соединений"},
			{42, "Очистка журнала несанкционированного доступа"},
			{43, "Очистка журнала качества сети"},
			{44, "Очистка журнала тангенса"},
			{45, "Очистка журнала входов / выходов"},
			{46, "Очистка профиля 1"},
			{47, "Очистка профиля 2"},
			{48, "Очистка профиля 3"},
			{49, "Изменение таблицы специальных дней"},
			{50, "Изменение режима управления реле"},
			{51, "Фиксация показаний в месячном журнале"},
			{52, "Изменение режима инициативного выхода"},
			{53, "Изменение одноадресного ключа для низкой секретности"},
			{54, "Изменение широковещательного ключа шифрования для низкой секретности"},
			{55, "Изменение одноадресного ключа для высокой секретности"},
			{56, "Изменение широковещательного ключа для высокой секретности"},
			{57, "Изменение ключа аутентификации для высокой секретности"},
			{58, "Изменение мастер-ключа"},
			{59, "Изменение уровня преобразования для низкой секретности"},
			{60, "Изменение уровня преобразования для высокой секретности"},
			{61, "Изменение номера дистанционного дисплея"},
			{62, "Изменение режима учета активной энергии(по модулю или раздельно в двух направлениях)"},
			{63, "Установка времени по GPS/ ГЛОНАСС"},
			{64, "Изменение режима отключения по обрыву нейтрали"},
			{65, "Обновление ПО"},
			{66, "Изменение режима отключения по разбалансу токов"},
			{67, "Изменение режима отключения по температуре"},
			{68, "Коррекция времени"},
			{69, "Изменение ключа аутентификации для низкой секретности"},
			{70, "Очистка флагов инициативного выхода"},
			{71, "Изменение таймаута для HDLC-соединения"},
			{72, "Изменение часов больших нагрузок"},
			{73, "Изменение часов контроля максимума"},
			{74, "Изменение схемы подключения"},
			{75, "Изменение режима телеметрии 2"},
			{76, "Изменение режима телеметрии 3"},
			{77, "Изменение режима телеметрии 4"},
			{78, "Изменение режима отключения при вскрытии клеммной крышки или корпуса"},
			{79, "Изменение настройки активного коммуникационного профиля для портов связи"},
			{80, "Очистка журнала качества сети на месячном интервале"},
			{81, "Резерв"},
			{82, "Изменение порогового значения по времени.Коэффициент реактивной мощности средний по всем фазам"},
			{83, "Изменение порогового значения по времени.Дифференциальный ток, % от величины наибольшего тока"},
			{84, "Изменение порогового значения по времени.Коэффициент несимметрии по обратной последовательности"},
			{85, "Изменение адреса или скорости обмена(Оптопорт Р1)"},
			{86, "Изменение адреса или скорости обмена(Порт Р4)"},
			{87, "Изменение фильтра событий отключения реле нагрузки " },
			{88, "Изменение монитора событий реле нагрузки " },
			{89, "Изменение настройки учёта энергии " },
			{90, "Изменение порогового значения отклонения частоты " },
			{91, "Изменение порогового значения контроля активной мощности на интервале интегрирования" },
			{92, "Изменение порогового значения контроля активной мощности на интервале интегрирования в часы пиковых нагрузок" },
			{93, "Изменение времени фиксации стоп кадра. Фиксация стоп кадра" },
			{94, "Монитор событий реле нагрузки" },
			{95, "Монитор событий реле сигнализации 1 " },
			{96, "Монитор событий реле сигнализации 1 " },
			{97, "Монитор событий реле сигнализации 1 " },
			{98, "Монитор событий реле сигнализации 1 " },
			{99, "Изменение параметров арбитра реле нагрузки" },
			{100, "Изменение параметров арбитра реле сигнализации 1" },
			{101, "Изменение параметров арбитра реле сигнализации 2" },
			{102, "Изменение параметров арбитра реле сигнализации 3" },
			{103, "Изменение параметров арбитра реле сигнализации 4" },
			{104, "Изменение фильтра событий реле сигнализации 1" },
			{105, "Изменение фильтра событий реле сигнализации 2" },
			{106, "Изменение фильтра событий реле сигнализации 3" },
			{107, "Изменение фильтра событий реле сигнализации 4" },
			{108, "Изменение режима управления реле сигнализации 1" },
			{109, "Изменение режима управления реле сигнализации 2" },
			{110, "Изменение режима управления реле сигнализации 3" },
			{111, "Изменение режима управления реле сигнализации 4" },
			{112, "Изменение типа контакта реле сигнализации" },
			{113, "Изменение таймаута для TCP/UDP соединения (Оптопорт P1)" },
			{114, "Изменение таймаута для TCP/UDP соединения (Порт P2)" },
			{115, "Изменение таймаута для TCP/UDP соединения (Порт P3)" },
			{116, "Изменение таймаута для TCP/UDP соединения (Порт P4) "},
			{117, "Очистка журнала «выхода тангенса за порог на интервале интегрирования»" },
			{118, "Очистка журнала «коррекции времени»" },
			{119, "Очистка журнала «На начало года»" },
			{120, "Резерв" },
			{121, "Очистка журнала «Контроля мощности»" },
			{122, "Очистка журнала «Батареи»" },
			{123, "Очистка журнала «Контроль блокиратора реле нагрузки»" },
			{124, "Очистка журнала «Контроль температуры»" },
			{125, "Очистка журнала «Отклонение напряжения фазы А»" },
			{126, "Очистка журнала «Отклонение напряжения фазы B»" },
			{127, "Очистка журнала «Отклонение напряжения фазы C»" },
			{128, "Очистка журнала «Отклонение линейного напряжения AB»" },
			{129, "Очистка журнала «Отклонение линейного напряжения BC»" },
			{130, "Очистка журнала «Отклонение линейного напряжения CA»" },
			{131, "Очистка журнала «Превышение напряжения» " },
			{132, "Очистка журнала «Прерывание напряжения" },
			{133, "Очистка журнала «Телесигнализация" },
			{134, "Очистка журнала «Нештатная ситуация сети»" },
			{135, "Изменение порога напряжения по нулевой последовательности, время до срабатывания события, с(нештатная ситуация сети)" },
			{136, "Изменение порога напряжения по нулевой последовательности, время задержки установки события PUSH, с(нештатная ситуация сети)" },
			{137, "Изменение порога напряжения, минимальное значение, В (нештатная ситуация сети)" },
			{138, "Изменение порога напряжения, время до срабатывания события, с (нештатная ситуация сети)" },
			{139, "Изменение порога напряжения, время задержки установки события PUSH, с(нештатная ситуация сети)" },
			{140, "Изменение порога напряжения по обратной последовательности, максимальное значение, В(нештатная ситуация сети)" },
			{141, "Изменение порога напряжения по обратной последовательности, время до срабатывания события, с(нештатная ситуация сети)" },
			{142, "Изменение порога напряжения по обратной последовательности, время задержки установки события PUSH, с(нештатная ситуация сети)" },
			{143, "Обжатие электронных пломб" }, 
            {144, "Очистка фиксации событий воздействия магнитного и/или ВЧ поля"}, 
            {145, "Изменение часового пояса"}, 
			{146, "Изменение последовательности вывода на ЖКИ в режиме «Автопрокрутка»" }, 
            {147, "Изменение последовательности вывода на ЖКИ в режиме «По кнопке»" },
            {148, "Изменение уровня лимита по току " }, 
            {149, "Изменение уровня лимита по напряжению" }, 
            {150, "Номер аварийного тарифа"}
            



		};
	}

	// Журнал внешних воздействий
	private static SortedList<int, string> CreateEventExternalInfluenceCode()
	{
		// Holds codes 1 to 7 plus 103 and 104. By their texts, 103 and 104 are the closing events
		// for the terminal-cover and case seals whose openings are 3 and 4. Codes 8 to 102 are
		// absent.
		return new()
		{
			{1, "Магнитное поле - начало"},
			{2, "Магнитное поле - окончание"},
			{3, "Срабатывание электронной пломбы крышки клеммников - открытие"},
			{4, "Срабатывание электронной пломбы корпуса - открытие"},
			{5, "Срабатывание электронной пломбы внешнего датчика"},
			{6, "Воздействие ВЧ поля - начало"},
			{7, "Воздействие ВЧ поля- окончание"},
			{103, "Срабатывание электронной пломбы крышки клеммников - закрытие"},
			{104, "Срабатывание электронной пломбы корпуса - закрытие"}

		};
	}



	// Журнал коммуникационных событий
	private static SortedList< int, string > CreateEventCommunicationCode()
	{
		// Holds only two codes: 1 for a dropped connection and 2 for an established one. Any other
		// communication-journal value is absent from this table.
		return new()
		{
			{1, "Разорвано соединение"},
			{2, "Установлено соединение"}

		};
	}


	// Журнал токов
	private static SortedList<int, string> CreateEventAmperageCode()
	{
		// Has the same 38 keys and meanings as the current-code table, but builds a separate
		// SortedList. Editing one table does not change the other, so code that looks up current
		// events must use the field it was written against.
		return new()
		{
			{1, "Фаза А - экспорт начало"},
			{2, "Фаза А - экспорт окончание"},
			{3, "Фаза B- экспорт начало"},
			{4, "Фаза B - экспорт окончание"},
			{5, "Фаза C - экспорт начало"},
			{6, "Фаза C - экспорт окончание"},
			{7, "Обрыв трансформатора тока фазы А"},
			{8, "Восстановление трансформатора тока фазы А"},
			{9, "Обрыв трансформатора тока фазы В"},
			{10, "Восстановление трансформатора тока фазы B"},
			{11, "Обрыв трансформатора тока фазы C"},
			{12, "Восстановление трансформатора тока фазы C"},
			{13, "Небаланс токов - начало"},
			{14, "Небаланс токов - окончание"},
			{15, "Замыкание трансформатора тока — начало"},
			{16, "Окончание замыкания трансформатора тока"},
			{17, "Превышение тока любой фазы - начало"},
			{18, "Окончание превышения тока любой фазы"},
			{19, "Фаза А - наличие тока при отсутствии напряжения начало"},
			{20, "Фаза А - наличие тока при отсутствии напряжения окончание"},
			{21, "Фаза B - наличие тока при отсутствии напряжения начало"},
			{22, "Фаза B - наличие тока при отсутствии напряжения окончание"},
			{23, "Фаза C - наличие тока при отсутствии напряжения начало"},
			{24, "Фаза C - наличие тока при отсутствии напряжения окончание"},
			{25, "Фаза А - превышение максимального тока начало"},
			{26, "Фаза А - превышение максимального тока окончание"},
			{27, "Фаза B - превышение максимального тока начало"},
			{28, "Фаза B - превышение максимального тока окончание"},
			{29, "Фаза C - превышение максимального тока начало"},
			{30, "Фаза C - превышение максимального тока окончание"},
			{31, "Наличие тока при отсутствии напряжения (обрыв нейтрали) – начало"},
			{32, "Наличие тока при отсутствии напряжения (обрыв нейтрали) - окончание"},
			{33, "Обратный поток мощности (экспорт тока) в однонаправленном счётчике - начало"},
			{34, "Обратный поток мощности (экспорт тока) в однонаправленном счётчике - окончание"},
			{35, "Разнонаправленная мощность по фазам в трёхфазном и однофазном двухэлементном счётчике - начало"},
			{36, "Разнонаправленная мощность по фазам в трёхфазном и однофазном двухэлементном счётчике – окончание"},
			{37, "Наличие тока при выключенном реле нагрузки – начало"},
			{38, "Наличие тока при выключенном реле нагрузки – окончание"}

		};
	}




	// Журнал контроля доступа

	private static SortedList<int, string> CreateEventAccessCode()
	{
		// Covers access-control journal codes 1 to 4: an unauthorized access attempt, a protocol
		// violation, a lockout after too many wrong passwords, and a firmware verification error.
		return new()
		{
			{1, "Попытка несанкционированного доступа(интерфейс)"},
			{2, "Нарушение требований протокола"},
			{3, "Блокировка по превышению количества неправильных паролей"},
			{4, "Ошибка верификации прошивки"}

		};
	}



	// Журнал самодиагностики

	private static SortedList<int, string> CreateEventSelfDiagCode()
	{
		// Holds codes 1 to 19 and 129 to 131, with nothing from 20 to 128. Pairs of error and
		// normal states follow each other, for example 11 and 12 for the memory block. The
		// computing block's normal state is 19, set apart from its error code 4.
		return new()
		{
			{1, "Инициализация ПУ"},
			{2, "Измерительный блок - ошибка"},
			{3, "Измерительный блок - норма"},
			{4, "Вычислительный блок - ошибка"},
			{5, "Часы реального времени - ошибка"},
			{6, "Часы реального времени - норма"},
			{7, "Блок питания - ошибка"},
			{8, "Блок питания - норма"},
			{9, "Дисплей - ошибка"},
			{10, "Дисплей - норма"},
			{11, "Блок памяти - ошибка"},
			{12, "Блок памяти - норма"},
			{13, "Блок памяти программ - ошибка"},
			{14, "Блок памяти программ - норма"},
			{15, "Система тактирования ядра - ошибка"},
			{16, "Система тактирования ядра - норма"},
			{17, "Система тактирования часов - ошибка"},
			{18, "Система тактирования часов - норма"},
			{19, "Вычислительный блок — норма"},
			{129, "Аппаратный сброс часов реального времени"},
			{130, "Программный сброс часов реального времени"},
			{131, "Сброс микроконтроллера при просадке напряжения"}
		};
	}

	// Журнал превышений тангенса

	private static SortedList<int, string> CreateEventTangentCode()
	{
		// Holds only codes 1 and 2, the start and end of exceeding the set tangent threshold. Any
		// other tangent-journal value is absent.
		return new()
		{
			{1, "Превышение установленного порога - начало"},
			{2, "Превышение установленного порога - окончание"}

		};
	}




	#endregion

	/// <summary>
	/// Fills the fields section by section, in roughly the order the regions are declared. No
	/// assignment reads another field, so the statements can be reordered without changing the
	/// result. A throw from any factory, for example a duplicate key in a code table, leaves the
	/// object unconstructed. Every call passes an explicit description, so no factory default is
	/// used.
	/// </summary>
	public SPODESObjects()
	{
		// These instantaneous values all go through CreateSPODESRegister and so all get Scaler
		// 0.001. The per-phase quantities share a pattern: phases A, B and C sit 20 apart in the C
		// group (21, 41, 61), and the sum uses the base value (1).
		ActivePowerA = CreateSPODESRegister("1.0.21.7.0.255", "Активная мощность фазы А");
		ActivePowerB = CreateSPODESRegister("1.0.41.7.0.255", "Активная мощность фазы В");
		ActivePowerC = CreateSPODESRegister("1.0.61.7.0.255", "Активная мощность фазы С");
		ActivePowerSum = CreateSPODESRegister("1.0.1.7.0.255", "Активная мощность сумма");
		ReactivePowerA = CreateSPODESRegister("1.0.23.7.0.255", "Реактивная мощность фазы А");
		ReactivePowerB = CreateSPODESRegister("1.0.43.7.0.255", "Реактивная мощность фазы В");
		ReactivePowerC = CreateSPODESRegister("1.0.63.7.0.255", "Реактивная мощность фазы С");
		ReactivePowerSum = CreateSPODESRegister("1.0.3.7.0.255", "Реактивная мощность сумма");
		ApparentPowerA = CreateSPODESRegister("1.0.29.7.0.255", "Полная мощность фазы А");
		ApparentPowerB = CreateSPODESRegister("1.0.49.7.0.255", "Полная мощность фазы В");
		ApparentPowerC = CreateSPODESRegister("1.0.69.7.0.255", "Полная мощность фазы С");
		ApparentPowerSum = CreateSPODESRegister("1.0.9.7.0.255", "Полная мощность сумма");
		PowerFactorActiveA = CreateSPODESRegister("1.0.33.7.0.255", "Коэффициент активной мощности (cos) фазы А");
		PowerFactorActiveB = CreateSPODESRegister("1.0.53.7.0.255", "Коэффициент активной мощности (cos) фазы В");
		PowerFactorActiveC = CreateSPODESRegister("1.0.73.7.0.255", "Коэффициент активной мощности (cos) фазы С");
		PowerFactorActiveSum = CreateSPODESRegister("1.0.13.7.0.255", "Коэффициент активной мощности (cos) сумма");
		PowerFactorReactiveA = CreateSPODESRegister("1.0.128.7.1.255", "Коэффициент реактивной мощности (sin) фазы А");
		PowerFactorReactiveB = CreateSPODESRegister("1.0.128.7.2.255", "Коэффициент реактивной мощности (sin) фазы В");
		PowerFactorReactiveC = CreateSPODESRegister("1.0.128.7.3.255", "Коэффициент реактивной мощности (sin) фазы С");
		PowerFactorReactiveSum = CreateSPODESRegister("1.0.128.7.0.255", "Коэффициент реактивной мощности (sin) сумма");
		TangentA = CreateSPODESRegister("1.0.131.7.0.255", "Тангенс нагрузки фазы А");
		TangentB = CreateSPODESRegister("1.0.132.7.0.255", "Тангенс нагрузки фазы В");
		TangentC = CreateSPODESRegister("1.0.133.7.0.255", "ТангенSс нагрузки фазы С");
		TangentSum = CreateSPODESRegister("1.0.130.7.0.255", "Тангенс нагрузки сумма");
		VoltageA = CreateSPODESRegister("1.0.32.7.0.255", "Напряжение фазы А");
		VoltageB = CreateSPODESRegister("1.0.52.7.0.255", "Напряжение фазы В");
		VoltageC = CreateSPODESRegister("1.0.72.7.0.255", "Напряжение фазы С");
		VoltageSum = CreateSPODESRegister("1.0.12.7.0.255", "Напряжение фазы");
		CurrentA = CreateSPODESRegister("1.0.31.7.0.255", "Ток фазы А");
		CurrentB = CreateSPODESRegister("1.0.51.7.0.255", "Ток фазы В");
		CurrentC = CreateSPODESRegister("1.0.71.7.0.255", "Ток фазы С");
		CurrentSum = CreateSPODESRegister("1.0.11.7.0.255", "Ток фазы");
		CurrentN = CreateSPODESRegister("1.0.91.7.0.255", "Ток нейтрали");
		Frequency = CreateSPODESRegister("1.0.14.7.0.255", "Частота");
		// The two LED objects differ only in the B group of the logical name (0 versus 1), which
		// is all that separates them when addressed.
		rightLED = CreateSPODESData("0.0.96.4.2.255", "Правый светодиод");
		leftLED = CreateSPODESData("0.1.96.4.2.255", "Левый светодиод");
		// The battery-charge journal is created as a profile and stored among the instantaneous
		// values. It has no matching code table in this class.
		BatteryStatus = CreateSPODESProfile("0.0.99.98.17.255", "Журнал контроля состояния заряда батареи");
		// Line voltages reuse C group 12 and tell pairs apart by the E group: 1 for AB, 2 for BC,
		// 3 for CA. They also get Scaler 0.001 from the factory.
		VoltageAB = CreateSPODESRegister("1.0.12.7.1.255", "Межфазное напряжение АB");
		VoltageBC = CreateSPODESRegister("1.0.12.7.2.255", "Межфазное напряжение ВC");
		VoltageCA = CreateSPODESRegister("1.0.12.7.3.255", "Межфазное напряжение СA");
		// Angle registers all use C group 81 and differ only in the E value. The constructor
		// passes each E value as written and computes none of them.
		AngleAB = CreateSPODESRegister("1.0.81.7.10.255", "Межфазный угол АB");
		AngleBC = CreateSPODESRegister("1.0.81.7.21.255", "Межфазный угол ВC");
		AngleCA = CreateSPODESRegister("1.0.81.7.2.255", "Межфазный угол СA");
		AngleUIA = CreateSPODESRegister("1.0.81.7.4.255", "Угол UI фазы А");
		AngleUIB = CreateSPODESRegister("1.0.81.7.15.255", "Угол UI фазы B");
		AngleUIC = CreateSPODESRegister("1.0.81.7.26.255", "Угол UI фазы C");

		// Tariff energy uses D group 8, with E 0 for the all-tariff sum and 1 to 4 for tariffs T1
		// to T4. The C group selects the quantity: 1 for active import, 2 for active export, 3 for
		// reactive import, 4 for reactive export. All twenty registers get Scaler 0.001 from the
		// factory.
		ActiveEnegryImportSum = CreateSPODESRegister("1.0.1.8.0.255", "Активная энергия+ сумма");
		ActiveEnergyImportT1 = CreateSPODESRegister("1.0.1.8.1.255", "Активная энергия+ Т1");
		ActiveEnergyImportT2 = CreateSPODESRegister("1.0.1.8.2.255", "Активная энергия+ Т2");
		ActiveEnergyImportT3 = CreateSPODESRegister("1.0.1.8.3.255", "Активная энергия+ Т3");
		ActiveEnergyImportT4 = CreateSPODESRegister("1.0.1.8.4.255", "Активная энергия+ Т4");
		ActiveEnegryExportSum = CreateSPODESRegister("1.0.2.8.0.255", "Активная энергия- сумма");
		ActiveEnergyExportT1 = CreateSPODESRegister("1.0.2.8.1.255", "Активная энергия- Т1");
		ActiveEnergyExportT2 = CreateSPODESRegister("1.0.2.8.2.255", "Активная энергия- Т2");
		ActiveEnergyExportT3 = CreateSPODESRegister("1.0.2.8.3.255", "Активная энергия- Т3");
		ActiveEnergyExportT4 = CreateSPODESRegister("1.0.2.8.4.255", "Активная энергия- Т4");
		ReactiveEnegryImportSum = CreateSPODESRegister("1.0.3.8.0.255", "Реактивная энергия+ сумма");
		ReactiveEnergyImportT1 = CreateSPODESRegister("1.0.3.8.1.255", "Реактивная энергия+ Т1");
		ReactiveEnergyImportT2 = CreateSPODESRegister("1.0.3.8.2.255", "Реактивная энергия+ Т2");
		ReactiveEnergyImportT3 = CreateSPODESRegister("1.0.3.8.3.255", "Реактивная энергия+ Т3");
		ReactiveEnergyImportT4 = CreateSPODESRegister("1.0.3.8.4.255", "Реактивная энергия+ Т4");
		ReactiveEnegryExportSum = CreateSPODESRegister("1.0.4.8.0.255", "Реактивная энергия- сумма");
		ReactiveEnergyExportT1 = CreateSPODESRegister("1.0.4.8.1.255", "Реактивная энергия- Т1");
		ReactiveEnergyExportT2 = CreateSPODESRegister("1.0.4.8.2.255", "Реактивная энергия- Т2");
		ReactiveEnergyExportT3 = CreateSPODESRegister("1.0.4.8.3.255", "Реактивная энергия- Т3");
		ReactiveEnergyExportT4 = CreateSPODESRegister("1.0.4.8.4.255", "Реактивная энергия- Т4");

		// Absolute energy registers are named in the 99 A group and built through the same
		// register factory, so they also carry Scaler 0.001.
		ActiveEnegryAboluteSum = CreateSPODESRegister("99.0.1.8.0.255", "Активная абсолютная энергия сумма");
		ActiveEnergyAboluteT1 = CreateSPODESRegister("99.0.21.7.0.255", "Активная абсолютная энергия Т1");
		ActiveEnergyAboluteT2 = CreateSPODESRegister("99.0.41.7.0.255", "Активная абсолютная энергия Т2");
		ActiveEnergyAboluteT3 = CreateSPODESRegister("99.0.61.7.0.255", "Активная абсолютная энергия Т3");
		ActiveEnergyAboluteT4 = CreateSPODESRegister("99.0.1.7.0.255", "Активная абсолютная энергия Т4");
		ReactiveEnegryAboluteSum = CreateSPODESRegister("99.0.1.8.0.255", "Реактивная абсолютная энергия сумма");
		ReactiveEnergyAboluteT1 = CreateSPODESRegister("99.0.21.7.0.255", "Реактивная абсолютная энергия Т1");
		ReactiveEnergyAboluteT2 = CreateSPODESRegister("99.0.41.7.0.255", "Реактивная абсолютная энергия Т2");
		ReactiveEnergyAboluteT3 = CreateSPODESRegister("99.0.61.7.0.255", "Реактивная абсолютная энергия Т3");
		ReactiveEnergyAboluteT4 = CreateSPODESRegister("99.0.1.7.0.255", "Реактивная абсолютная энергия Т4");

		// The GSM level is the only register here; the remaining push and GSM items are plain data
		// objects whose values, such as filters, status words, user names or ICCID strings, keep
		// their default until read.
		QualityGSMSignal = CreateSPODESRegister("0.0.99.13.164.255", "Уровень GSM сигнала");
		PushFilter = CreateSPODESData("0.0.97.98.10.255", "Фильтр событий");
		PushStatus = CreateSPODESData("0.0.97.98.0.255", "Cостояние инициативного выхода");
		PushReset = CreateSPODESData("0.0.97.98.20.255", "Сброс событий инициативного выхода");
		GsmUser = CreateSPODESData("0.0.99.13.166.255", "Пользователь GSM");
		GsmPassword = CreateSPODESData("0.0.99.13.167.255", "Пароль GSM");
		SimICCID = CreateSPODESData("0.0.99.13.165.255", "Sim ICCID");
		// The push setup is built inline because no factory exists for GXDLMSPushSetup. Only name
		// and description are set; push objects, destination and windows keep the library
		// defaults.
		PushSetup = new()
		{
			LogicalName = "0.0.25.9.0.255",
			Description = "Настройки инициативных сообщений"
		};

		// The clock is built through its own factory, unlike most objects built inline later in
		// the constructor. The result is the same: only identity is set.
		Clock = CreateSPODESClock("0.0.1.0.0.255", "Дата и Время");
		// Load profiles differ in their logical names only. Integration period, capture objects
		// and buffer are not configured here, so the meter's own settings decide what each profile
		// returns when read.
		CurrentProfile = CreateSPODESProfile("1.0.94.7.0.255", "Профиль мгновенных значений");
		UserProfile = CreateSPODESProfile("1.0.99.1.0.255", "Пользовательский профиль");
		OneHourProfile = CreateSPODESProfile("1.0.99.2.0.255", "Профиль за 1 час");
		DayProfile = CreateSPODESProfile("1.0.98.2.0.255", "Суточный профиль");
		MonthProfile = CreateSPODESProfile("1.0.98.1.0.255", "Месячный профиль");
		// Each event journal here has a code table assigned a few statements later; the journal's
		// status values are meant to be looked up there. For example, a row from the voltage
		// journal carrying code 3 matches the phase B voltage-loss text in EventVoltageCode.
		EventVoltageProfile = CreateSPODESProfile("0.0.99.98.0.255", "Журнал напряжений");
		EventCurrentProfile = CreateSPODESProfile("0.0.99.98.1.255", "Журнал токов");
		EventTurnOnOffProfile = CreateSPODESProfile("0.0.99.98.2.255", "Журнал включений/выключений");
		EventProgramingProfile = CreateSPODESProfile("0.0.99.98.3.255", "Журнал программирования");
		EventExternalInfluenceProfile = CreateSPODESProfile("0.0.99.98.4.255", "Журнал внешних воздействий");
		EventCommunicationProfile = CreateSPODESProfile("0.0.99.98.5.255", "Журнал коммуникационных событий");
		EventAccessProfile = CreateSPODESProfile("0.0.99.98.6.255", "Журнал контроля доступа");
		EventSelfDiagProfile = CreateSPODESProfile("0.0.99.98.7.255", "Журнал самодиагностики");
		EventTangentProfile = CreateSPODESProfile("0.0.99.98.8.255", "Журнал превышений тангенса");
		EventTimeChangeProfile = CreateSPODESProfile("0.0.99.98.13.255", "Журнал коррекции времени");
		EventLoadRelayLog = CreateSPODESProfile("0.0.99.98.18.255", "Журнал контроля блокиратора реле нагрузки");
		EventOutputTangens = CreateSPODESProfile("0.0.99.98.12.255", "Выход тангенса за порог на интервале интегрирования");
		QualityLog = CreateSPODESProfile("0.0.99.98.9.255", "Журнал качества сети");
		NetworkQualityThBillingPeriod = CreateSPODESProfile("0.0.99.98.15.255", "Качество сети за расчетный период");

		// Each call builds a new SortedList, so every SPODESObjects instance gets its own tables.
		// A change made to one instance's table through its public field does not affect any other
		// instance.
		EventVoltageCode = CreateEventVoltageCode();
		EventCurrentCode = CreateEventCurrentCode();
		EventTurnOnOffCode = CreateEventTurnOnOffCode();
		EventProgramingCode = CreateEventProgramingCode();
		EventProgramingPortTypeCode = CreateEventProgramingPortTypeCode();
		EventExternalInfluenceCode = CreateEventExternalInfluenceCode();
		EventCommunicationCode = CreateEventCommunicationCode();
		EventAmperageCode = CreateEventAmperageCode();
		EventAccessCode = CreateEventAccessCode();
		EventSelfDiagCode = CreateEventSelfDiagCode();
		EventTangentCode = CreateEventTangentCode();
		EventPowerCode = CreatePowerLog();
		EventQualityLog = CreateQualityLog();

		// Interface setup objects come from their own factories and hold identity only. Port
		// settings are filled in only when they are read from the device or assigned elsewhere.
		opticalPortSetup = CreateOpticalPortSetup("0.0.20.0.0.255", "Настройка оптического порта");
		HdlcSetup1 = CreateHdlcSetup("0.0.22.0.0.255", "Настройка HDLC Порт 1");
		HdlcSetup2 = CreateHdlcSetup("0.1.22.0.0.255", "Настройка HDLC Порт 2");
		GprsSetup = CreateGprsSetup("0.0.25.4.0.255", "Настройка GPRS");
		AutoConnect = CreateAutoConnect("0.0.2.1.0.255", "Автоматическое подключение");
		daysTable = CreateDaysTable("0.0.11.0.0.255", "Специальные дни");
		// From here on, many registers are built with inline initializers instead of
		// CreateSPODESRegister. They get no Scaler assignment and keep whatever default
		// GXDLMSRegister has. The same physical quantity can therefore carry a different scale
		// depending on which field is used, so code should not assume 0.001 for these fields.
		totalEnergyValue4 = new() { LogicalName = "1.0.4.8.0.255", Description = "Реактивная энергия, экспорт" };
		totalEnergyValue3 = new() { LogicalName = "1.0.3.8.0.255", Description = "Реактивная энергия, импорт" };
		totalEnergyValue2 = new() { LogicalName = "1.0.2.8.0.255", Description = "Активная энергия, экспорт" };
		totalEnergyValue1 = new() { LogicalName = "1.0.1.8.0.255", Description = "Активная энергия, импорт" };
		ressidualCurrentPrecent = new() { LogicalName = "1.0.91.7.132.255", Description = "Дифференциальный ток, %" };
		residualCurrentA = new() { LogicalName = "1.0.91.7.131.255", Description = "Дифференциальный ток, А" };
		// Frequency1, CurrentN1 and the other fields ending in 1 are separate instances from the
		// fields with the unsuffixed names, and they keep the library's default Scaler rather than
		// 0.001.
		Frequency1 = new() { LogicalName = "1.0.14.7.0.255", Description = "Частота" };
		CurrentN1 = new() { LogicalName = "1.0.91.7.0.255", Description = "Ток нейтрали" };
		CurrentSum1 = new() { LogicalName = "1.0.11.7.0.255", Description = "Дифференциальный ток, А" };
		VoltageSum1 = new() { LogicalName = "1.0.12.7.0.255", Description = "Напряжение фазы" };
		PowerFactorActiveSum1 = new() { LogicalName = "1.0.13.7.0.255", Description = "Коэффициент активной мощности (cos) сумма" };
		ReactivePowerSum1 = new() { LogicalName = "1.0.3.7.0.255", Description = "Реактивная мощность сумма" };
		ActivePowerSum1 = new() { LogicalName = "1.0.1.7.0.255", Description = "Активная мощность сумма" };
		ApparentPowerSum1 = new() { LogicalName = "1.0.9.7.0.255", Description = "Полная мощность сумма" };
		// These data objects hold identity only; the current tariff, emergency tariff number and
		// software version become available only after the values are read.
		currentActiveTariff = CreateSPODESData("0.0.96.14.0.255", "Текущий активный тариф");
		emergencyTariffNumber = CreateSPODESData("0.0.96.5.131.255", "Номер аварийного тарифа");
		deviceId = CreateSPODESData("0.0.96.1.8.255", "Версия ПО ПУ");
		// The activity calendar is built inline with name and description only. Its season, week
		// and day profiles stay empty until read.
		calendar = new() { LogicalName = "0.0.13.0.0.255", Description = "Тарифы" };
		// Port is set to 0 explicitly here, the only object in the constructor that gets an
		// attribute besides name, description and scaler.
		tcpUdpSetup = new()
		{
			LogicalName = "0.2.25.0.0.255",
			Description = "Tcp Udp настройки",
			Port = 0
		};
		ip4Setup = new() { LogicalName = "0.0.25.1.0.255", Description = "IP 4 setup" };
		// The two interval objects differ only in the E group (4 and 5) and hold their values as
		// plain data, with no scaler or unit.
		recordingInterval = CreateSPODESData("1.0.0.8.4.255", "Периодичность опроса");
		recordingIntervalTwo = CreateSPODESData("1.0.0.8.5.255", "Периодичность опроса2");
		// powerControl is the journal whose states match the three keys in EventPowerCode.
		// telnozaSrez is another profile built the same way, holding identity only.
		powerControl = CreateSPODESProfile("0.0.99.98.16.255", "Контроль мощности");
		telnozaSrez = CreateSPODESProfile("1.0.99.164.0.255", "АртурСрез");
		// Despite the energy wording in their names, these two registers use D group 7, the same
		// form as the instantaneous power registers above. They are built inline, so no 0.001
		// scaler is applied to them.
		ActiveEnergy = new() { LogicalName = "1.0.1.7.0.255", Description = "Активная мощность (сумма по фазам)" };
		ReactiveEnergy = new() { LogicalName = "1.0.3.7.0.255", Description = "Реактивная мощность (сумма по фазам)" };
		// This group mirrors the tariff energy registers in C, D and E groups but uses 101 as the
		// F group instead of 255. The F group is part of the logical name, so these address
		// different objects from the 255 group. All of them are built inline and keep the default
		// Scaler.
		ActiveEnergyImport = new() { LogicalName = "1.0.1.8.0.101", Description = "Активная энергия, импорт (по всем тарифам суммарно)" };
		ActiveEnrgT1 = new() { LogicalName = "1.0.1.8.1.101", Description = "Активная энергия, импорт Тариф 1" };
		ActiveEnrgT2 = new() { LogicalName = "1.0.1.8.2.101", Description = "Активная энергия, импорт Тариф 2" };
		ActiveEnrgT3 = new() { LogicalName = "1.0.1.8.3.101", Description = "Активная энергия, импорт Тариф 3" };
		ActiveEnrgT4 = new() { LogicalName = "1.0.1.8.4.101", Description = "Активная энергия, импорт Тариф 4" };
		ActiveErngExport = new() { LogicalName = "1.0.2.8.0.101", Description = "Активная энергия, экспорт (по всем тарифам суммарно)" };
		ActiveErngExportT1 = new() { LogicalName = "1.0.2.8.1.101", Description = "Активная энергия, экспорт Тариф 1" };
		ActiveErngExportT2 = new() { LogicalName = "1.0.2.8.2.101", Description = "Активная энергия, экспорт Тариф 2" };
		ActiveErngExportT3 = new() { LogicalName = "1.0.2.8.3.101", Description = "Активная энергия, экспорт Тариф 3" };
		ActiveErngExportT4 = new() { LogicalName = "1.0.2.8.4.101", Description = "Активная энергия, экспорт Тариф 4" };
		ReactiveEnrgImort = new() { LogicalName = "1.0.3.8.0.101", Description = "Реактивная энергия, импорт (по всем тарифам суммарно)" };
		ReactiveEnrgImortT1 = new() { LogicalName = "1.0.3.8.1.101", Description = "Реактивная энергия, импорт Тариф 1" };
		ReactiveEnrgImortT2 = new() { LogicalName = "1.0.3.8.2.101", Description = "Реактивная энергия, импорт Тариф 2" };
		ReactiveEnrgImortT3 = new() { LogicalName = "1.0.3.8.3.101", Description = "Реактивная энергия, импорт Тариф 3" };
		ReactiveEnrgImortT4 = new() { LogicalName = "1.0.3.8.4.101", Description = "Реактивная энергия, импорт Тариф 4" };
		ReactiveEnrgExport = new() { LogicalName = "1.0.4.8.0.101", Description = "Реактивная энергия, экспорт (по всем тарифам суммарно)" };
		ReactiveEnrgExportT1 = new() { LogicalName = "1.0.4.8.1.101", Description = "Реактивная энергия, экспорт Тариф 1" };
		ReactiveEnrgExportT2 = new() { LogicalName = "1.0.4.8.2.101", Description = "Реактивная энергия, экспорт Тариф 2" };
		ReactiveEnrgExportT3 = new() { LogicalName = "1.0.4.8.3.101", Description = "Реактивная энергия, экспорт Тариф 3" };
		ReactiveEnrgExportT4 = new() { LogicalName = "1.0.4.8.4.101", Description = "Реактивная энергия, экспорт Тариф 4" };
		// The load relay blocker is kept as a data object, so its value is a raw state with no
		// scaling.
		BlockReleStress = CreateSPODESData("0.0.96.4.3.255", "Блокиратор реле нагрузки");
		// The threshold registers from here down are built inline and keep the default Scaler.
		// Percent and volt variants of each threshold differ only in the E group, with 1 for
		// percent and 0 for volts.
		magneticField = new() { LogicalName = "1.0.164.51.3.255 ", Description = "Порог фиксации магнитного поля" };
		matchedVoltage = new() { LogicalName = "1.0.0.6.4.255", Description = "Согласованное напряжение" };
		voltageSurgePrecent = new() { LogicalName = "1.0.12.35.1.255", Description = "Перенапряжение порог, %" };
		voltageSurgeVolt = new() { LogicalName = "1.0.12.35.0.255", Description = "Перенапряжение порог, В" };
		voltageDipPrecent = new() { LogicalName = "1.0.12.31.1.255", Description = "Провал напряжения порог, %" };
		voltageDipVolt = new() { LogicalName = "1.0.12.31.0.255", Description = "Провал напряжения порог, В" };
		powerFailurePrecent = new() { LogicalName = "1.0.12.39.1.255", Description = "Пропадание напряжения, %" };
		powerFailureVolt = new() { LogicalName = "1.0.12.39.0.255", Description = "Пропадание напряжения, В" };
		powerControlObj = new() { LogicalName = "1.0.15.35.128.255", Description = "Порог контроля мощности" };
		powerControlHours = new() { LogicalName = "1.0.15.35.130.255", Description = "Порог в часы пиковых нагрузок" };
		// The first and second hour objects hold plain data values; their meaning depends on the
		// format the meter returns when read.
		oneHour = CreateSPODESData("0.0.128.1.0.255", "Первый час");
		twoHour = CreateSPODESData("0.0.128.2.0.255", "Второй час");
		// The residual-current threshold and its duration share C group 91 and E 132, and differ
		// only in D (35 versus 44).
		porog = new() { LogicalName = "1.0.91.35.132.255", Description = "Дифференциальный ток Порог" };
		porogTime = new() { LogicalName = "1.0.91.44.132.255", Description = "Дифференциальный ток Продолжительность" };
		porogTang = new() { LogicalName = "1.0.131.35.0.255", Description = "Тангенс нагрузки, Порог" };
		cleanPush = CreateSPODESData("0.0.99.13.168.255", "Очистка пуша");
		displayObject = CreateSPODESProfile("0.0.21.0.1.255", "Отоброжаемые объекты");
		// Both associations are created with identity only. Their object lists and authentication
		// settings stay at the defaults until read, so they do not by themselves define any
		// access.
		readerAccess = new() { LogicalName = "0.0.40.0.2.255", Description = "Считыватель" };
		configAccess = new() { LogicalName = "0.0.40.0.3.255", Description = "Конфигуратор" };
		countOverEnergy = new() { LogicalName = "1.0.148.36.0.255", Description = "Количество перенапряжений" };
		sumTimeEnergy = new() { LogicalName = "1.0.147.133.0.255", Description = "Суммарное время отклонения напряжения" };
		cfReactPower = new() { LogicalName = "1.0.131.7.0.255", Description = "Коэффициент реактивной мощности" };
		controlTgTime = new() { LogicalName = "1.0.131.44.0.255", Description = "Продолжительность контроля тангенса нагрузки" };
		periodDisplay = CreateSPODESProfile("0.0.21.0.1.255", "Период обновление ЖКИ");
		JKI = CreateSPODESData("0.0.96.4.1.255", "ЖКИ");
		// The action schedule gets only name and description. Its execution times and the script
		// it triggers are read from the device or set elsewhere.
		schedule = new() { LogicalName = "0.0.15.0.0.255", Description = "Конец расчетного периода" };
		cefReactPower = new() { LogicalName = "1.0.131.27.0.255", Description = "Коэффициент реактивной мощности" };
		// The symmetrical-component voltages use C groups 132 to 136 with D group 7. Thresholds
		// and durations use D groups 35 and 44. None of these registers has a scaler set.
		PositiveSequenceVoltage = new() { LogicalName = "1.0.132.7.0.255", Description = "Напряжение прямой последовательности" };
		NegativeSequenceVoltage = new() { LogicalName = "1.0.133.7.0.255", Description = "Напряжение обратной последовательности" };
		ZeroSequenceVoltage = new() { LogicalName = "1.0.134.7.0.255", Description = "Напряжение нулевой последовательности" };
		NegativeVoltageUnbalance = new() { LogicalName = "1.0.135.7.0.255", Description = "Коэффициент не симметрии напряжений по обратной последовательности" };
		ZeroSequenceVoltageUnbalance = new() { LogicalName = "1.0.136.7.0.255", Description = "Коэффициент не симметрии напряжений по нулевой последовательности" };
		ThresholdFixingVoltageUnbalance = new() { LogicalName = "1.0.133.35.0.255", Description = "Порог для фиксации коэффициента не симметрии напряжений" };
		NegativeSequenceUnbalance = new() { LogicalName = "1.0.133.44.0.255", Description = "Коэффициент не симметрии по обратной последовательности" };
		FrequencyDeviationThreshold = new() { LogicalName = "1.0.145.35.0.255", Description = "Порог отклонения по частоте" };
		// These per-phase fields are separate instances from the similarly named registers in the
		// instantaneous section. They are built inline, so they have the default Scaler, while
		// their counterparts carry 0.001.
		voltageUa = new() { LogicalName = "1.0.32.7.0.255", Description = "Напряжение Ua" };
		amperageIa = new() { LogicalName = "1.0.31.7.0.255", Description = "Ток Ia" };
		amperageIb = new() { LogicalName = "1.0.51.7.0.255", Description = "Ток Ib" };
		amperageIc = new() { LogicalName = "1.0.71.7.0.255", Description = "Ток Ic" };
		PhaseA_PowerFactor = new() { LogicalName = "1.0.33.7.0.255", Description = "Коэф. мощности фазы А" };
		PhaseB_PowerFactor = new() { LogicalName = "1.0.53.7.0.255", Description = "Коэф. мощности фазы B" };
		PhaseC_PowerFactor = new() { LogicalName = "1.0.73.7.0.255", Description = "Коэф. мощности фазы C" };
		PhaseA_ReactivePowerFactor = new() { LogicalName = "1.0.128.7.0.255", Description = "Коэффициент реактивной мощности фазы А" };
		PhaseB_ReactivePowerFactor = new() { LogicalName = "1.0.129.7.0.255", Description = "Коэффициент реактивной мощности фазы B" };
		PhaseC_ReactivePowerFactor = new() { LogicalName = "1.0.130.7.0.255", Description = "Коэффициент реактивной мощности фазы C" };
		PhaseA_ActivePower = new() { LogicalName = "1.0.21.7.0.255", Description = "Активная мощность фазы А" };
		PhaseB_ActivePower = new() { LogicalName = "1.0.41.7.0.255", Description = "Активная мощность фазы B" };
		PhaseC_ActivePower = new() { LogicalName = "1.0.61.7.0.255", Description = "Активная мощность фазы C" };
		PhaseA_ReactivePower = new() { LogicalName = "1.0.23.7.0.255", Description = "Реактивная мощность фазы А" };
		PhaseB_ReactivePower = new() { LogicalName = "1.0.43.7.0.255", Description = "Реактивная мощность фазы B" };
		PhaseC_ReactivePower = new() { LogicalName = "1.0.63.7.0.255", Description = "Реактивная мощность фазы C" };
		PhaseA_ApparentPower = new() { LogicalName = "1.0.29.7.0.255", Description = "Полная мощность фазы А" };
		PhaseB_ApparentPower = new() { LogicalName = "1.0.49.7.0.255", Description = "Полная мощность фазы B" };
		PhaseC_ApparentPower = new() { LogicalName = "1.0.69.7.0.255", Description = "Полная мощность фазы C" };
		AngleUI_PhaseA = new() { LogicalName = "1.0.81.7.4.255", Description = "Угол UI фазы A" };
		AngleUI_PhaseB = new() { LogicalName = "1.0.81.7.15.255", Description = "Угол UI фазы B" };
		AngleUI_PhaseC = new() { LogicalName = "1.0.81.7.26.255", Description = "Угол UI фазы C" };
		Frequency3phase = new() { LogicalName = "1.0.14.7.0.255", Description = "Частота" };
		voltageUb = new() { LogicalName = "1.0.52.7.0.255", Description = "Напряжение Ub" };
		voltageUc = new() { LogicalName = "1.0.72.7.0.255", Description = "Напряжение Uc" };
		voltageUab = new() { LogicalName = "1.0.124.7.0.255", Description = "Напряжение Uab" };
		voltageUbc = new() { LogicalName = "1.0.125.7.0.255", Description = "Напряжение Ubc" };
		voltageUca = new() { LogicalName = "1.0.126.7.0.255", Description = "Напряжение Uca" };
		angleUab = new() { LogicalName = "1.0.81.7.10.255", Description = "Угол Uab" };
		angleUbc = new() { LogicalName = "1.0.81.7.21.255", Description = "Угол Ubc" };
		angleUca = new() { LogicalName = "1.0.81.7.2.255", Description = "Угол Uca" };
		// Nameplate items such as serial number, type, versions, manufacturer, release date and
		// specification version are all data objects with no value until read; their content type
		// is whatever the meter returns.
		serialNumberPU = CreateSPODESData("0.0.96.1.0.255", "Заводской номер ПУ");
		typePU = CreateSPODESData("0.0.96.1.1.255", "Тип ПУ");
		metrologySoftwareVersion = CreateSPODESData("0.0.96.1.2.255", "Версия метрологического ПУ");
		manufacturerName = CreateSPODESData("0.0.96.1.3.255", "Наименование производителя");
		PUReleaseDate = CreateSPODESData("0.0.96.1.4.255", "Дата выпуска ПУ");
		VersionSPODESSpecification = CreateSPODESData("0.0.96.1.6.255", "Версия спецификации СПОДЭС");
		CurrentTransformationRatio = CreateSPODESData("1.0.0.4.2.255", "Коэффициент трансформации по току");
		VoltageTransformationRatio = CreateSPODESData("1.0.0.4.3.255", "Коэффициент трансформации по напряжению");
		// Rated values are registers built inline without a scaler. In contrast, the meter
		// constants and transformation ratios nearby are data objects with no scaler at all.
		RatedVoltage = new() { LogicalName = "1.0.0.6.0.255", Description = "Номинальное напряжение" };
		RatedCurrent = new() { LogicalName = "1.0.0.6.1.255", Description = "Номинальный (базовый) ток" };
		RatedFrequency = new() { LogicalName = "1.0.0.6.2.255", Description = "Номинальная частота" };
		MaximumCurrent = new() { LogicalName = "1.0.0.6.3.255", Description = "Максимальный ток" };
		MatchedPowerSupplyVoltage = new() { LogicalName = "1.0.0.6.4.255", Description = "Согласованное напряжение электропитания" };
		MeterConstantActiveEnergy = CreateSPODESData("1.0.0.3.3.255", "Постоянная счетчика для активной энергии");
		MeterConstantReactiveEnergy = CreateSPODESData("1.0.0.3.4.255", "Постоянная счетчика для реактивной энергии");
		modelPU = CreateSPODESData("0.0.96.1.9.255", "Модель ПУ");
		// Per-phase cumulative energy follows the same 20-step phase spacing in the C group as the
		// power registers. C values ending in 1 and 2 are active import and export, and those
		// ending in 3 and 4 are reactive import and export. All are built inline without a scaler.
		ActiveEnergyItogPhAImport = new() { LogicalName = "1.0.21.8.0.255", Description = "Активная энергия нарастающим итогом фаза А, импорт" };
		ActiveEnergyItogPhBImport = new() { LogicalName = "1.0.41.8.0.255", Description = "Активная энергия нарастающим итогом фаза B, импорт" };
		ActiveEnergyItogPhCImport = new() { LogicalName = "1.0.61.8.0.255", Description = "Активная энергия нарастающим итогом фаза C, импорт" };
		ActiveEnergyItogPhAExport = new() { LogicalName = "1.0.22.8.0.255", Description = "Активная энергия нарастающим итогом фаза А, экспортт" };
		ActiveEnergyItogPhBExport = new() { LogicalName = "1.0.42.8.0.255", Description = "Активная энергия нарастающим итогом фаза B, экспортт" };
		ActiveEnergyItogPhCExport = new() { LogicalName = "1.0.62.8.0.255", Description = "Активная энергия нарастающим итогом фаза C, экспортт" };
		ReactiveEnergyItogPhAImport = new() { LogicalName = "1.0.23.8.0.255", Description = "Реактивная энергия нарастающим итогом фаза А, импорт" };
		ReactiveEnergyItogPhBImport = new() { LogicalName = "1.0.43.8.0.255", Description = "Реактивная энергия нарастающим итогом фаза B, импорт" };
		ReactiveEnergyItogPhCImport = new() { LogicalName = "1.0.63.8.0.255", Description = "Реактивная энергия нарастающим итогом фаза C, импорт" };
		ReactiveEnergyItogPhAExport = new() { LogicalName = "1.0.24.8.0.255", Description = "Реактивная энергия нарастающим итогом фаза А, экспорт" };
		ReactiveEnergyItogPhBExport = new() { LogicalName = "1.0.44.8.0.255", Description = "Реактивная энергия нарастающим итогом фаза B, экспорт" };
		ReactiveEnergyItogPhCExport = new() { LogicalName = "1.0.64.8.0.255", Description = "Реактивная энергия нарастающим итогом фаза C, экспорт" };
		// EventVoltageProfile3ph is its own profile instance, separate from EventVoltageProfile.
		// Reading one does not fill the other's buffer.
		EventVoltageProfile3ph = CreateSPODESProfile("0.0.99.98.0.255", "Журнал напряжений 3ф");

		// The disconnect control object holds identity only. Output state, control state and mode
		// must be read from the device before they can be used.
		disconnectControl = CreateDisconnectControl("0.0.96.3.10.255", "Управление отключения");
		// The terminal-cover item is stored as plain data through CreateTerminalCover, even though
		// it sits among the limiters; it carries no limiter thresholds or actions.
		TerminalCover = CreateTerminalCover("0.0.97.98.11.255", "Лимитер по крышке клеммы/корпуса");
		// The six limiters differ only in the E group, 0 to 5, each paired with the kind of limit
		// named in its description. Temperature uses 5 and imbalance uses 4, so the assignment
		// order here does not follow the E values.
		PowerLimiter = CreateLimiter("0.0.17.0.0.255", "Ограничитель по мощности");
		AmperageLimiter = CreateLimiter("0.0.17.0.1.255", "Ограничитель по току (любая фаза)");
		VoltageLimiter = CreateLimiter("0.0.17.0.2.255", "Ограничитель по напряжению (любая фаза)");
		MagneticLimiter = CreateLimiter("0.0.17.0.3.255", "Ограничитель по магнитному полю");
		TemperatureLimiter = CreateLimiter("0.0.17.0.5.255", "Ограничитель по температуре");
		ImbalanceLimiter = CreateLimiter("0.0.17.0.4.255", "Ограничитель по небалансу");
	}

}
