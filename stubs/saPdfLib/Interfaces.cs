// Stand-in for saPdfLib.Interfaces of the outside library saPdfLib: the converter and reader
// interfaces that 001 (LagerEin, Xrechnung_Export) names. See saPdfLibEnv.cs and saPdfReader.cs.
namespace saPdfLib.Interfaces
{
	public interface IsaPdfLib_Converter
	{
		bool ConvertPrtFile(string bsPdfFileName, string bsPrtFileName, bool bOption);
		void SetPdfA(bool bPdfA, bool bOption);
		void AddEmbeddedFile(string bsFileName, string bsName, string bsMimeType, string bsRelationship, string bsDescription);
		void AddMetadata(string bsMetaFile, string bsParams);
	}

	public interface IsaPdfLib_Reader
	{
		bool Open(string bsPdfFileName);
		int GetEmbeddedFilesCount();
		string GetEmbeddedFileName(int nIndex);
		bool ExportEmbeddedFile(string bsName, string bsTargetFile);
		void Close();
	}
}
