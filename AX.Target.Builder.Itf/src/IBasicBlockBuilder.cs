using System.Collections.Generic;
using AX.Target.Builder.Itf.DebugInfo;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// Builds one basic block: values are produced by the Create methods, exactly one termination
    /// call ends the block, and Build hands the finished block to IFunction.AddBasicBlock.
    /// </summary>
    [PublicAPI]
    public interface IBasicBlockBuilder
    {
        /// <summary>
        /// The label other blocks pass to CreateGoto, CreateIfThenElse or CreateSwitch to jump into
        /// this block, so it exists before the block is built.
        /// </summary>
        [NotNull] ILabel Label { get; }

        #region Math Operations
        /// <summary>
        ///     Allocates a new temporary variable of given type on the stack.
        ///     Typically this is a CPU-register during runtime.
        /// </summary>
        [NotNull] IValue CreateValue([NotNull] IType type);

        /// <summary>
        ///     Creates a null value.
        /// </summary>
        [NotNull] IValue CreateNullValue([NotNull] IType type);

        /// <summary>
        ///     Adds two values.
        /// </summary>
        [NotNull] IValue CreateAdd([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Subtracts two values.
        /// </summary>
        [NotNull] IValue CreateSub([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Multiplies two values.
        /// </summary>
        [NotNull] IValue CreateMul([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Divides two values.
        /// </summary>
        [NotNull] IValue CreateDiv([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculate modulus of two values.
        /// </summary>
        [NotNull] IValue CreateMod([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculate power of two values.
        /// </summary>
        [NotNull] IValue CreateExpt([NotNull] IType resultType, [NotNull] IType rhsType, [NotNull] IValue lhs,
            [NotNull] IValue rhs);
        #endregion

        #region Conversions
        /// <summary>
        /// Converts inputValue from inputType to resultType; both types are passed because an
        /// IValue does not expose its own type in this interface.
        /// </summary>
        [NotNull]
        IValue CreateConvert([NotNull] IType resultType, [NotNull] IType inputType, [NotNull] IValue inputValue);

        /// <summary>
        /// Same shape as CreateConvert; the source type is given explicitly so the conversion can
        /// be chosen from the declared types at the call site.
        /// </summary>
        [NotNull]
        IValue CreateDynamicConvert([NotNull] IType resultType, [NotNull] IType inputType, [NotNull] IValue inputValue);

        /// <summary>
        /// Same shape as CreateConvert and CreateDynamicConvert, for conversions between
        /// representations of the two given types.
        /// </summary>
        [NotNull]
        IValue CreateUnsafeConvert([NotNull] IType resultType, [NotNull] IType inputType, [NotNull] IValue inputValue);
        #endregion

        #region Shifts and Rotations
        /// <summary>
        ///     Rotates the bits of an expression left according to a given count.
        /// </summary>
        [NotNull] IValue CreateRotateLeft([NotNull] IType inputType, [NotNull] IValue inputValue,
            [NotNull] IType countType, [NotNull] IValue countValue);
        
        /// <summary>
        ///     Rotates the bits of an expression right according to a given count.
        /// </summary>
        [NotNull] IValue CreateRotateRight([NotNull] IType inputType, [NotNull] IValue inputValue,
            [NotNull] IType countType, [NotNull] IValue countValue);

        /// <summary>
        ///     Shifts the bits of an expression left according to a given count.
        /// </summary>
        [NotNull] IValue CreateShiftLeft([NotNull] IType inputType, [NotNull] IValue inputValue,
            [NotNull] IType countType, [NotNull] IValue countValue);
        
        /// <summary>
        ///     Shifts the bits of an expression right according to a given count.
        /// </summary>
        [NotNull] IValue CreateShiftRight([NotNull] IType inputType, [NotNull] IValue inputValue,
            [NotNull] IType countType, [NotNull]  IValue countValue);
        #endregion

        /// <summary>
        ///     Creates a function call with zero or more arguments.
        /// </summary>
        [CanBeNull] IValue CreateCall([NotNull] IFunction callee,
            [NotNull] IReadOnlyCollection<Argument> arguments);
        
        /// <summary>
        ///     Create a virtual function call with zero or more function arguments.
        /// </summary>
        [CanBeNull] IValue CreateVirtualCall([NotNull] IFunction callee,
            [NotNull] IReadOnlyCollection<Argument> arguments);
        
        /// <summary>
        ///     Create intrinsic function call with zero or more arguments.
        /// </summary>
        [CanBeNull] IValue CreateIntrinsicCall([NotNull] string intrinsicName,
            [NotNull] IReadOnlyCollection<Argument> arguments);

        /// <summary>
        ///     Assigns a value to a given target.
        /// </summary>
        /// <param name="type">The type of the source and target values to assign.</param>
        /// <param name="target">The value to assign to.</param>
        /// <param name="source">The value to use for the assignment.</param>
        void CreateAssign([NotNull] IType type, [NotNull] IValue target, [NotNull] IValue source);
        
        #region Bitwise Operations
        /// <summary>
        ///     Calculates a value's bit-wise or with another value.
        /// </summary>
        [NotNull] IValue CreateOr([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a value's bit-wise and with another value.
        /// </summary>
        [NotNull] IValue CreateAnd([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a value's bit-wise exclusive or with another value.
        /// </summary>
        [NotNull] IValue CreateXOr([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a value's bit-wise negation.
        /// </summary>
        [NotNull] IValue CreateBitwiseNegation([NotNull] IType type, [NotNull] IValue lhs);
        #endregion

        #region Addressing
        /// <summary>
        ///     Creates a value with an address of the given operand.
        /// </summary>
        [NotNull] IValue CreateAddressOf([NotNull] IType type, [NotNull] IValue operand);

        /// <summary>
        ///     Creates a value by dereferencing the given operand.
        /// </summary>
        [NotNull] IValue CreateDereference([NotNull] IType type, [NotNull] IValue operand);
        #endregion

        #region Comparison Operations
        /// <summary>
        ///     Calculates a boolean result by comparing two values for equal operation.
        /// </summary>
        [NotNull] IValue CreateCompareEqual([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a boolean result by comparing two values for not-equal operation.
        /// </summary>
        [NotNull] IValue CreateCompareNotEqual([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a boolean result by comparing two values for greater-than operation.
        /// </summary>
        [NotNull] IValue CreateCompareGreaterThan([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a boolean result by comparing two values for greater-equal-than operation.
        /// </summary>
        [NotNull] IValue CreateCompareGreaterEqualThan([NotNull] IType type, [NotNull] IValue lhs,
            [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a boolean result by comparing two values for less-than operation.
        /// </summary>
        [NotNull] IValue CreateCompareLessThan([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);

        /// <summary>
        ///     Calculates a boolean result by comparing two values for less-equal-than operation.
        /// </summary>
        [NotNull] IValue CreateCompareLessEqualThan([NotNull] IType type, [NotNull] IValue lhs, [NotNull] IValue rhs);
        #endregion

        #region Members and Array
        /// <summary>
        ///     Creates an access to a member (field) of the given value.
        /// </summary>
        [NotNull] IValue CreateMemberAccess([NotNull] IType type, [NotNull] IValue instance, [NotNull] string member);

        /// <summary>
        ///     Creates an access to an array element.
        /// 
        ///     Please note that the indexers are given in C# order. I.e. for
        ///     <code>arr[i,j]</code>, the indexers are provided as `{ i, j }`.
        /// </summary>
        [NotNull]
        IValue CreateArrayAccess([NotNull] IType arrayType, [NotNull] IValue arrayInstance,
            [NotNull] IEnumerable<(IType, IValue)> indices);
        #endregion

        #region Block Terminations 
        /// <summary>
        ///     Terminates the current block with a return.
        /// </summary>
        void CreateReturn();

        /// <summary>
        ///     Terminates the current block with a jump to another block.
        /// </summary>
        void CreateGoto([NotNull] ILabel toBlockWithLabel);

        /// <summary>
        ///     Terminates the current block with an if-then-else.
        /// </summary>
        void CreateIfThenElse([NotNull] IValue conditionValue, [NotNull] ILabel thenBlockLabel,
            [NotNull] ILabel elseBlockLabel);

        /// <summary>
        ///     Terminates the current block with a switch statement.
        /// </summary>
        void CreateSwitch(IType typeOfSelector, IValue selector,
            IDictionary<IValue, ILabel> dictValue2Label, ILabel defaultBlockLabel);
        #endregion

        /// <summary>
        ///     Inserts an inline assembler string "as is" into the assembler stream.
        /// </summary>
        void AddInlineAssembler([NotNull] string assembler);

        /// <summary>
        /// Sets the current location for debugging.
        /// </summary>
        void SetCurrentInstructionLocation([CanBeNull] DebugLocation location);

        /// <summary>
        ///     Finishes the block.
        /// </summary>
        IBasicBlock Build();
    }
}
