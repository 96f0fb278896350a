/*
 * Named constants for the macro writer: register kinds for Modbus writes and for .ini files,
 * device kinds, error results, sync time zones and apply modes.
 */
namespace Define.MacroWriter
    {
        public enum RegType
        {
            INT32, F32, INT24, INT16, INT8, TXT, MACRO, OCTAL, NULL
        }

        public enum IniRegType
        {
            U_8, S_8, O_8, U_16, S_16, S_24, U_32, S_32, F_32, L_8_T, L_32_T // 8=leading zero -> octal
        }

        public enum DeviceKind
        {
            GEN_320, SC320, ZENNOTOR, GS100, NONE = -1
        }

        public enum ERRORS
        {
            Success, INCOMPATABILITY, BAD_CODEGEN, LOADING_FILE, PARSING_FILE, ERASING_MACRO, SETTING_MODAL, CONNECTION, COMMUNICATION, SETTING_TIME, NULL
        }

        public enum SyncTimeZone
        {
            AUCKLAND, SYDNEY, PERTH, NULL
        }

        public enum ApplyMode
        {
            /// <summary>
            /// NULL is pinned to -1, as is DeviceKind.NONE, so it sits outside the counted values.
            /// </summary>
            MACRO, CONFIG, BOTH, NULL = -1
        }
    }
