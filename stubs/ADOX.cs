// Stand-in for the ADOX (ActiveX Data Objects Extensions) type library, a Windows COM library
// that cannot be had here: the column data types that FieldAttribute names.
namespace ADOX
{
    public enum DataTypeEnum
    {
        adInteger,
        adDouble,
        adVarWChar,
    }
}
