/*
 * Declares what a softstarter family exposes: initialising and recalculating from input
 * properties, calculating by a chosen CalculationsBaseClass method, derating the current and
 * reversing that derating, and reading back outputs, inputs, history lines, type designation,
 * order code, version, connection type, database file name and name.
 */
using System.Collections.Generic;
using BelveVik.Softstarter;

namespace BelveVik
{
    public interface ISoftstarterFamily
    {
        void Init(SoftstarterInputPropertiesType properties);

        void Calculate(CalculationsBaseClass.CalculationMethods calcMethod);

        void ReCalculate(SoftstarterInputPropertiesType inputProperties);

        void DerateSoftStartersCurrent(SoftstarterInputPropertiesType inputProperties);
        void InverseDerateSoftStartersCurrent(SoftstarterInputPropertiesType inputProperties);

        List<string> GetHistoryData();

        SoftStarterOutputProperties OutputProperties { get; }

        SoftstarterInputPropertiesType InputProperties { get; }

        string GetTypeDesignation();

        string GetOrderCode();

        string GetVersion();
        string GetConnectionType();

        string DatabaseFileName { get; }

        string Name { get; }
    }
}
