namespace CS
{
    partial class dlgFileNames
    {

    }
}
