// Stand-in for the Borland Delphi for .NET runtime, which no registry serves: the attributes the program's files carry.
namespace Borland.Delphi;

using System;

public class TUnitName : Attribute
{
    public TUnitName(string UnitName) { }
}

public class TIdentifier : Attribute
{
    public TIdentifier(string Identifier) { }
}
