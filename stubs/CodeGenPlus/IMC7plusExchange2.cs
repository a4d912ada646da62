// Stand-in for the code generator's exchange interface that AX.MC7plus.BinaryExchange writes and replays, which
// cannot be had: the members as AX.MC7plus.BinaryExchange calls them.
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;

namespace Siemens.Simatic.Lang.CodeGenPlus.DOLInternal.MC7plus
{
    public interface IMC7plusExchange2
    {
        void AddDirectArea(int uid, Area area, uint offset);

        void AddDirectDB(int uid, Area area, int dbNr, uint offset);

        void AddDirectNative(int uid, Scope scope, Location location, uint nr);

        void AddImmediate(int uid, PlusType type, ulong constant);

        void AddImmediateLong(int uid, PlusType type, byte[] bytes);

        void AddIndirect(int uid, bool typeSafeFlag, bool grantedFlag, Scope ptrScope, uint ptrNr, uint offset);

        void AddIndirect(int uid, bool typeSafeFlag, bool grantedFlag, Scope ptrScope, uint ptrNr, Scope slotScope, Location slotLocation, uint slotNr);

        void AddType(PlusType type);

        void BeginInstruction(int uid, PlusOperator plusOperator, PlusCondition condition, bool condFlag, bool enoFlag, bool stwFlag, bool writeFlag, bool noIntFlag, bool negatedFlag);
    }
}
