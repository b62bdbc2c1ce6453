/*
 * Plain field record describing a module port: identifiers, port number and letter, type, pin
 * count.
 */
using System;

namespace Renrorio
{
 public class ModulePortDef
 {
  public UInt16 ModuleIdentifier;
  public byte   PortNumber;
  public char   PortID;
  public byte   type;
  public byte   NumberOfPins;
  public UInt16 ID1;
  public UInt16 ID2;
  public UInt16 ID3;
 }
}
