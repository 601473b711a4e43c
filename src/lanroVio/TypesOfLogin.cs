namespace lanroVio
{
    /// <summary>Rodzaj loginu: F_Login zwraca "A" (administrator), "S" (serwis), inny = użytkownik.</summary>
    public enum TypesOfLogin
    {
        Admin,
        Serwis,
        User
    }
}
