/*
 * Attribute that a contract class carries to name the interface its contracts are for.
 */
namespace System.Diagnostics.Contracts
{
  internal sealed class ContractClassForAttribute : Attribute
  {
    public ContractClassForAttribute(Type typeContractsAreFor)
    {
      TypeContractsAreFor = typeContractsAreFor;
    }

    public Type TypeContractsAreFor { get; }
  }
}
