/*
 * Contract for a disposable antivirus engine, plus the result types its scans return. An engine
 * scans other areas given a stop wait handle, scans and disinfects named byte buffers, and can
 * report and apply updates.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace LorreTro.Antivirus.Interfaces
{
    public interface IAntivirusEngine : IDisposable
    {
        void Init();

        /// <summary>
        /// Returns a list of infections found in RAM, BootSec, etc.
        /// </summary>
        /// <returns></returns>
        List<SCAN_RESULT> ScanOtherAreas(EventWaitHandle stopEvent);

        List<SCAN_RESULT> ScanBuffer(string bufferName, Byte[] pBuffer, UInt32 dwSize);

        bool DisinfectBuffer(string bufferName, Byte[] pBuffer, UInt32 dwSize);

        bool IsNeedUpdate();

        bool DoUpdate();
    }

    public class SCAN_RESULT
    {
        public string virusName = null;
        public int hr = 0;
        public Boolean isDisinfectable;
        /// <summary>
        /// A result is typed as a file name unless an engine sets another type.
        /// </summary>
        public ScanTraceType scanObjectType = ScanTraceType.SBCS_TRACE_TYPE_FILENAME;
        public string scannedObject = null;

    }

    public enum ScanTraceType
    {
        /// <summary>
        /// Explicit values fix each member's number, from 0 to 7.
        /// </summary>
        SBCS_TRACE_TYPE_URL = 0,
        SBCS_TRACE_TYPE_COOKIE = 1,
        SBCS_TRACE_TYPE_PROCESS = 2,
        SBCS_TRACE_TYPE_REGISTRY = 3,
        SBCS_TRACE_TYPE_FILE_FULL_PATH = 4,
        SBCS_TRACE_TYPE_FOLDER = 5,
        SBCS_TRACE_TYPE_MD5 = 6,
        SBCS_TRACE_TYPE_FILENAME = 7

    }
}
