/*
 * Attribute that an interface carries to name the class holding its contracts.
 */
namespace System.Diagnostics.Contracts
{
  internal sealed class ContractClassAttribute : Attribute
  {
    public ContractClassAttribute(Type typeContainingContracts)
    {
      TypeContainingContracts = typeContainingContracts;
    }

    public Type TypeContainingContracts { get; }
  }
}
