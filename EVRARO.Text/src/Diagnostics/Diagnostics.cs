/*
 * Models diagnostics as a severity, a message tied to a source location, a string code taken from
 * DiagnosticCodes and optional related notes that point at other locations. Diagnostic and
 * DiagnosticRelatedInformation are readonly structs with get-only properties, so a value cannot
 * change once built and is passed around by copy. Diagnostic validates its arguments when
 * constructed, so consumers can read its properties and enumerate RelatedInformation without
 * guarding each one. ToString turns the start of the location's line span into a line:column
 * prefix that it places before the message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace AX.Text.Diagnostics
{
    /// <summary>
    /// Values follow declaration order, Info 0 through Hint 3, so a numeric comparison places Hint
    /// above Error.
    /// </summary>
    [PublicAPI]
    public enum DiagnosticSeverity
    {
        Info,

        Warning,

        Error,

        Hint,
    }

    [PublicAPI]
    public readonly struct Diagnostic
    {
        /// <summary>
        /// A null location, message or code throws ArgumentNullException naming that parameter,
        /// while a null relatedInformation, which is also the default, becomes an empty array
        /// instead of failing.
        /// </summary>
        public Diagnostic([NotNull] Location location, [NotNull, LocalizationRequired] string message, DiagnosticSeverity severity, [NotNull] string diagnosticCode, [CanBeNull] IReadOnlyCollection<DiagnosticRelatedInformation> relatedInformation = default)
        {
            this.Location = location ?? throw new ArgumentNullException(nameof(location));
            this.Message = message ?? throw new ArgumentNullException(nameof(message));
            this.Severity = severity;
            this.RelatedInformation = relatedInformation ?? new DiagnosticRelatedInformation[0];
            this.DiagnosticCode = diagnosticCode ?? throw new ArgumentNullException(nameof(diagnosticCode));
        }

        [NotNull]
        public Location Location { get; }
        [NotNull, LocalizationRequired]
        public string Message { get; }
        public DiagnosticSeverity Severity { get; }
        /// <summary>
        /// Never null for a constructed value, but default(Diagnostic) bypasses the constructor and
        /// leaves every reference property null.
        /// </summary>
        [NotNull]
        public IReadOnlyCollection<DiagnosticRelatedInformation> RelatedInformation { get; }
        /// <summary>
        /// Not restricted to the DiagnosticCodes values; any non-null string is accepted.
        /// </summary>
        public string DiagnosticCode { get; }

        public override string ToString()
        {
            // Only the start of the span is read; its end position plays no part in the text.
            var loc = this.Location.GetLineSpan();
            return $"{loc.StartLinePosition.Line + 1}:{loc.StartLinePosition.Character + 1} {Message}";
        }
    }

    /// <summary>
    /// Supplies the entries of a Diagnostic's RelatedInformation collection, each pairing a
    /// secondary message with its own location.
    /// </summary>
    [PublicAPI]
    public readonly struct DiagnosticRelatedInformation
    {
        public DiagnosticRelatedInformation([NotNull] Location location, [NotNull, LocalizationRequired] string message)
        {
            this.Location = location;
            this.Message = message;
        }

        [NotNull]
        public Location Location { get; }
        [NotNull, LocalizationRequired]
        public string Message { get; }
    }

    /// <summary>
    /// Every code except None carries a "Core." prefix. The codes are static readonly fields, not
    /// constants, so they are read at run time and cannot serve as switch case labels or attribute
    /// arguments.
    /// </summary>
    public static class DiagnosticCodes
    {
        public static readonly string InvalidKeyword = "Core.InvalidKeyword";
        public static readonly string UnterminatedString = "Core.UnterminatedString";
        public static readonly string ParseError = "Core.ParseError";
        public static readonly string UnsupportedDimensionFormat = "Core.UnsupportedDimensionFormat";
        public static readonly string LibraryError = "Core.LibraryError";
        public static readonly string UnresolvedName = "Core.UnresolvedName";
        public static readonly string AmbiguousDeclaration = "Core.AmbiguousDeclaration";
        public static readonly string DuplicateName = "Core.DuplicateName";
        public static readonly string UnsupportedType = "Core.UnsupportedType";
        public static readonly string UnsupportedConstant = "Core.UnsupportedConstant";
        public static readonly string InvalidAccess = "Core.InvalidAccess";
        public static readonly string UnassignedValue = "Core.UnassignedValue";
        public static readonly string Recursive = "Core.Recursive";
        public static readonly string NotAllowedAddress = "Core.NotAllowedAddress";
        public static readonly string WidthMismatch = "Core.WidthMismatch";
        public static readonly string TypeMismatch = "Core.TypeMismatch";
        public static readonly string TooManyIntervalTasks = "Core.TooManyIntervalTasks";
        public static readonly string TooManyConfigurations = "Core.TooManyConfigurations";
        public static readonly string NoConfiguration = "Core.NoConfiguration";
        public static readonly string UnresolvedJump = "Core.UnresolvedJump";
        public static readonly string InvalidStatement = "Core.InvalidStatement";
        public static readonly string Parameters = "Core.Parameters";
        public static readonly string InvalidCaseListElement = "Core.InvalidCaseListElement";
        public static readonly string AccessModifier = "Core.AccessModifier";
        public static readonly string MissingOverride = "Core.MissingOverride";
        public static readonly string SurplusOverride = "Core.SurplusOverride";
        public static readonly string SurplusFinal = "Core.SurplusFinal";
        public static readonly string FinalMethodOverridden = "Core.FinalMethodOverridden";
        public static readonly string InterfaceNotImplemented = "Core.InterfaceNotImplemented";
        public static readonly string ExtendingFinalClass = "Core.ExtendingFinalClass";
        public static readonly string AbstractNotImplemented = "Core.AbstractNotImplemented";
        public static readonly string AbstractCallBySuper = "Core.AbstractCallBySuper";
        public static readonly string AbstractClassErrors = "Core.AbstractClassErrors";
        public static readonly string Redundant = "Core.Redundant";
        public static readonly string UseAssign = "Core.UseAssign";
        public static readonly string SignatureError = "Core.SignatureError";
        public static readonly string None = "";
    }
}
