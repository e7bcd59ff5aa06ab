// Stand-in for the clock classes of the EosClocks attendance clock library (no registry serves
// it). No clock is reached: TestConnection is false, the record store is empty and no record is
// ever returned. Commands that need an answer from a clock throw InvalidOperationException.
using System;
using System.Collections.Generic;

namespace EosClocks
{
    /// <summary>
    /// The protocols the callers name.
    /// </summary>
    public enum ProtocolType
    {
        UNKNOWN,
        chubb,
        lantronix,
        Protocol10,
        Protocol17
    }

    /// <summary>
    /// One punch read from a clock.
    /// </summary>
    public class ClockRecord
    {
        public long ID { get; set; }

        public DateTime DateTime { get; set; }

        public string RecType1 { get; set; }

        public string RecType2 { get; set; }

        public bool IsMission { get; set; }

        public bool IsLeaveOfAbsence { get; set; }

        public string RawData { get; set; }
    }

    /// <summary>
    /// A record the clock sent that could not be read.
    /// </summary>
    public class InvalidRecordException : Exception
    {
    }

    /// <summary>
    /// A record whose fields hold values that could not be read.
    /// </summary>
    public class InvalidDataInRecordException : Exception
    {
    }

    /// <summary>
    /// A card clock on a serial or TCP connection. Holds its settings and reaches no device.
    /// </summary>
    public class Clock
    {
        internal const string NotConnected = "No clock is connected.";

        public Clock(Connection connection, ProtocolType protocol, int address, ProtocolType secondProtocol)
        {
        }

        /// <summary>
        /// No clock answers; always false.
        /// </summary>
        public bool TestConnection()
        {
            return false;
        }

        public void Disconnect()
        {
        }

        /// <summary>
        /// No record is stored; always true.
        /// </summary>
        public bool IsEmpty()
        {
            return true;
        }

        /// <summary>
        /// There is no record to return.
        /// </summary>
        public object GetRecord()
        {
            throw new InvalidOperationException(NotConnected);
        }

        /// <summary>
        /// There is no record to move past.
        /// </summary>
        public void NextRecord()
        {
        }

        /// <summary>
        /// Reads no records: the list is empty and rawData is set to an empty list.
        /// </summary>
        public List<ClockRecord> Dump(int first, int count, ref List<string> rawData)
        {
            rawData = new List<string>();
            return new List<ClockRecord>();
        }

        public string GetModel()
        {
            throw new InvalidOperationException(NotConnected);
        }

        public string GetFirmwareVersion()
        {
            throw new InvalidOperationException(NotConnected);
        }

        public DateTime GetDateTime()
        {
            throw new InvalidOperationException(NotConnected);
        }

        public int GetReadPointer()
        {
            throw new InvalidOperationException(NotConnected);
        }

        public int GetWritePointer()
        {
            throw new InvalidOperationException(NotConnected);
        }
    }

    /// <summary>
    /// A face-recognition clock on a TCP connection. Reaches no device.
    /// </summary>
    public class StFace
    {
        private const string NotConnected = Clock.NotConnected;

        public StFace(TCPIPConnection connection)
        {
        }

        /// <summary>
        /// No clock answers; always false.
        /// </summary>
        public bool TestConnection()
        {
            return false;
        }

        public void Disconnect()
        {
        }

        public string GetModel()
        {
            throw new InvalidOperationException(NotConnected);
        }

        public string GetFirmwareVersion()
        {
            throw new InvalidOperationException(NotConnected);
        }

        public DateTime GetDateTime()
        {
            throw new InvalidOperationException(NotConnected);
        }
    }

    /// <summary>
    /// Named only as a field type by the callers.
    /// </summary>
    public class RestaurantClock
    {
    }
}
