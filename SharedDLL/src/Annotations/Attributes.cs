/*
 * Flag and plain enums for collection access, implicit-use kinds and targets, and assertion
 * conditions; the flag values combine bitwise.
 */
using System;

namespace SharedDLL.Annotations
{
  [Flags]
  public enum CollectionAccessType
  {
    None=0,
    Read=1,
    ModifyExistingContent=2,
    /// <summary>
    /// 6 is ModifyExistingContent (2) plus bit 4, which has no name of its own.
    /// </summary>
    UpdatedContent=6
  }

  [Flags]
  public enum ImplicitUseKindFlags
  {
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    Access = 1,
    Assign = 2,
    InstantiatedWithFixedConstructorSignature = 4,
    InstantiatedNoFixedConstructorSignature = 8,
  }

  [Flags]
  public enum ImplicitUseTargetFlags
  {
    Default = Itself,
    Itself = 1,
    Members = 2,
    WithMembers = Itself | Members
  }

  public enum AssertionConditionType
  {
    IS_TRUE = 0,
    IS_FALSE = 1,
    IS_NULL = 2,
    IS_NOT_NULL = 3
  }

}
