/*
 * Declares the per-model softstarter data as read-write properties. These cover the order code,
 * rated currents inline and inside delta, CT current and mains voltage ranges, service factor,
 * starting capacity, thyristor and heatsink thermal parameters, and a calculated number of starts.
 */
using System;

namespace BelveVik.Softstarter
{
    interface ISoftstarterData
    {
        string OrderCode { get; set; }
        double RatedCurrentInline { get; set; }
        double RatedCurrentInsideDelta { get; set; }
        int CTMinCurrent { get; set; }
        int CTMaxCurrent { get; set; }
        int MinMainVoltage { get; set; }
        int MaxMainVoltage { get; set; }
        int ServiceFactor { get; set; }
        double[] StartingCapacity { get; set; }
        double ThyristorInternalRes { get; set; }
        double ThyristorThresholdVoltage { get; set; }
        double[] ThyristorThermalRes { get; set; }
        double[] Heatsink { get; set; }
        double HeatsinkMass { get; set; }
        double HeatsinkArea { get; set; }
        double Alfa { get; set; }
        int CalculatedNumberOfStarts { get; set; }
        string Type { get; set; }
    }
}
