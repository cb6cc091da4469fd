/*
 * Applies requested bulk changes to one position record after taking over preceding data for the
 * given number range. Each enabled change sets its new value, marks the record unsaved and writes
 * it back.
 */
using craftsBase.Modules;
using craftsMgt.Database;

namespace dalririo.translated
{
	public partial class TmpBelMain : CDalriRio, ITmpBelMain
	{
		private void ModifyPaketFromControlData(dynamic oStruct, IBelPos recPos, int nLfdNrFirst, int nLfdNrLast)
		{
			RekuVorlaufdatenUebernehmen(oStruct, recPos, nLfdNrFirst, nLfdNrLast);
			// The filter is checked only after the takeover above, so that step still runs for
			// filtered-out records.
			if (oStruct.Get_UseFilter() && !CalcRecordFilter(recPos)) { return; }
			if (oStruct.Get_ModifyLohnJN())
			{
				recPos.o_LohnJN = oStruct.Get_NewLohnJN();
				recPos.o_Saved = false;
				recPos.Update();
			}
			if (oStruct.Get_ModifyMatJN())
			{
				recPos.o_MatJN = oStruct.Get_NewMatJN();
				recPos.o_Saved = false;
				recPos.Update();
			}
			if (oStruct.Get_ModifyVK2JN())
			{
				// Current prices are copied into VK2 only when VK2 was off, so existing VK2 prices
				// are kept.
				if (oStruct.Get_SetVK2Current() && !recPos.m_Vk2JN)
				{
					recPos.o_Vk2Mat = recPos.m_VkMat;
					recPos.o_Vk2Lohn = recPos.m_VkLohn;
				}
				recPos.o_Vk2JN = oStruct.Get_NewVK2JN();
				recPos.o_Saved = false;
				recPos.Update();
			}
			if (TestModifyDruckEinstellungen(oStruct, recPos))
			{
				recPos.o_Saved = false;
				recPos.Update();
			}
		}
	}
}
