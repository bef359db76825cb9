/*
 * Defines a form contract for loading, showing, validating and reading back a CFADDataSection, and
 * a contract for converting values between English and metric units.
 */
namespace TORDERIO
{
    interface IFADDataSectionForms
    {
        void Init();
        void LoadData(CFADDataSection DataSection);
        CFADDataSection GetData();
        void UpdateControls(CFADDataSection DataSection, bool updateWritableFields);
        void UnloadControls(CFADDataSection DataSection);
        bool ValidateData(CFADDataSection DataSection);
        void FinishedWithForm();
    }

    interface IUnitConvertable
    {
        void ConvertToEnglish();
        void ConvertToMetric();
    }
}
