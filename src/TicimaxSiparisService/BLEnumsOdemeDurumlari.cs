namespace SyriNix.TicimaxSiparisService
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "BLEnums.OdemeDurumlari", Namespace = "http://schemas.datacontract.org/2004/07/Ticimax.BL")]
    public enum BLEnumsOdemeDurumlari : int
    {
        [System.Runtime.Serialization.EnumMember]
        OnayBekliyor = 0,

        [System.Runtime.Serialization.EnumMember]
        Onaylandi = 1,

        [System.Runtime.Serialization.EnumMember]
        Hatali = 2,

        [System.Runtime.Serialization.EnumMember]
        IadeEdilmis = 3,

        [System.Runtime.Serialization.EnumMember]
        IptalEdilmis = 4,

        [System.Runtime.Serialization.EnumMember]
        OdemeBekliyor = 5,

        [System.Runtime.Serialization.EnumMember]
        OdemeTalepEdildi = 6,
    }
}
