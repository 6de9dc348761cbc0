/*
 * Declares shared form state: the write gate, limit strings, last accepted text and a converted
 * value.
 */
using System;

namespace Caldelio
{
    partial class Form_id_0352_fw_0100
    {
        bool allowwrite;
        string valueminreltempcorr;
        string valuemaxreltempcorr;
        string lastvalue;
        UInt16 ushortvalue;
    }
}
