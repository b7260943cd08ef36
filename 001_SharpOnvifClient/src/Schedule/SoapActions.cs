namespace SharpOnvifClient.Schedule
{
    /// <summary>
    /// Generated SOAP action registry for WCF service client <c>SchedulePort</c>.
    /// </summary>
    public static class SoapActions
    {
        /// <summary>
        /// Action for operation <c>GetServiceCapabilities</c>.
        /// </summary>
        public const string GetServiceCapabilities = "http://www.onvif.org/ver10/schedule/wsdl/GetServiceCapabilities";

        /// <summary>
        /// Action for operation <c>GetScheduleState</c>.
        /// </summary>
        public const string GetScheduleState = "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleState";

        /// <summary>
        /// Action for operation <c>GetScheduleInfo</c>.
        /// </summary>
        public const string GetScheduleInfo = "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfo";

        /// <summary>
        /// Action for operation <c>GetScheduleInfoList</c>.
        /// </summary>
        public const string GetScheduleInfoList = "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfoList";

        /// <summary>
        /// Action for operation <c>GetSchedules</c>.
        /// </summary>
        public const string GetSchedules = "http://www.onvif.org/ver10/schedule/wsdl/GetSchedules";

        /// <summary>
        /// Action for operation <c>GetScheduleList</c>.
        /// </summary>
        public const string GetScheduleList = "http://www.onvif.org/ver10/schedule/wsdl/GetScheduleList";

        /// <summary>
        /// Action for operation <c>CreateSchedule</c>.
        /// </summary>
        public const string CreateSchedule = "http://www.onvif.org/ver10/schedule/wsdl/CreateSchedule";

        /// <summary>
        /// Action for operation <c>SetSchedule</c>.
        /// </summary>
        public const string SetSchedule = "http://www.onvif.org/ver10/schedule/wsdl/SetSchedule";

        /// <summary>
        /// Action for operation <c>ModifySchedule</c>.
        /// </summary>
        public const string ModifySchedule = "http://www.onvif.org/ver10/schedule/wsdl/ModifySchedule";

        /// <summary>
        /// Action for operation <c>DeleteSchedule</c>.
        /// </summary>
        public const string DeleteSchedule = "http://www.onvif.org/ver10/schedule/wsdl/DeleteSchedule";

        /// <summary>
        /// Action for operation <c>GetSpecialDayGroupInfo</c>.
        /// </summary>
        public const string GetSpecialDayGroupInfo = "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfo";

        /// <summary>
        /// Action for operation <c>GetSpecialDayGroupInfoList</c>.
        /// </summary>
        public const string GetSpecialDayGroupInfoList = "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfoList";

        /// <summary>
        /// Action for operation <c>GetSpecialDayGroups</c>.
        /// </summary>
        public const string GetSpecialDayGroups = "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroups";

        /// <summary>
        /// Action for operation <c>GetSpecialDayGroupList</c>.
        /// </summary>
        public const string GetSpecialDayGroupList = "http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupList";

        /// <summary>
        /// Action for operation <c>CreateSpecialDayGroup</c>.
        /// </summary>
        public const string CreateSpecialDayGroup = "http://www.onvif.org/ver10/schedule/wsdl/CreateSpecialDayGroup";

        /// <summary>
        /// Action for operation <c>SetSpecialDayGroup</c>.
        /// </summary>
        public const string SetSpecialDayGroup = "http://www.onvif.org/ver10/schedule/wsdl/SetSpecialDayGroup";

        /// <summary>
        /// Action for operation <c>ModifySpecialDayGroup</c>.
        /// </summary>
        public const string ModifySpecialDayGroup = "http://www.onvif.org/ver10/schedule/wsdl/ModifySpecialDayGroup";

        /// <summary>
        /// Action for operation <c>DeleteSpecialDayGroup</c>.
        /// </summary>
        public const string DeleteSpecialDayGroup = "http://www.onvif.org/ver10/schedule/wsdl/DeleteSpecialDayGroup";
    }
}
