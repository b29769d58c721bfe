/*
 * IExcelData holds one row as twelve settable strings, including DLC and ID, so callers convert
 * them themselves; IAscDataRow exposes a row's IID through IIDinfo.
 */
using System;

namespace PrivaRel.GB2015pInterface
{
    public interface IExcelData
    {
        string Time { get; set; } 
        string Name { get; set; } 
        string Kind { get; set; } 
        string Chn { get; set; } 
        string ID { get; set; } 
        string Dir { get; set; } 
        string DLC { get; set; } 
        string Type { get; set; } 
        string PS { get; set; } 
        string SA { get; set; }
        string Data { get; set; }
        string Comment { get; set; } 
    }

    public interface IAscDataRow
    {
        IID IIDinfo { get; set; }
    }
}
