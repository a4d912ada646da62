/*
 * Reads watch table input from files, raw bytes or text lines. Each row is parsed as a
 * colon-separated name and type, with whitespace trimmed and '#' comment lines skipped. Every
 * public entry point funnels its rows through ReadDtos and then through TransformUserInput.
 * TransformUserInput sorts the rows, in input order, into absolute addresses, symbol addresses and
 * errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using System.Globalization;

namespace AX.Welrator.Monitor.WatchTable
{
    public static class WatchTableReader
    {
        public static (List<UserInputAddress>, List<WatchTableError>) ReadMany(IEnumerable<string> files)
        {
            if (files == null)
            {
                throw new ArgumentNullException(nameof(files));
            }
            // Each file is read completely into a list, and the rows of all files are checked
            // together in a single pass, in the order the files were given.
            return TransformUserInput(files.Select((file) => ReadDtos(file)).SelectMany((x)=>x));
        }

        public static (List<UserInputAddress>, List<WatchTableError>) Read(string file)
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }
            return TransformUserInput(ReadDtos(file));
        }

        public static (List<UserInputAddress>, List<WatchTableError>) Read(byte[] fileContent)
        {
            if (fileContent == null)
            {
                throw new ArgumentNullException(nameof(fileContent));
            }
            return TransformUserInput(ReadDtos(fileContent));
        }

        public static (List<UserInputAddress>, List<WatchTableError>) Read(IEnumerable<string> lines)
        {
            // Each line is encoded to UTF-8 bytes with a newline appended, so the text goes
            // through the same byte reader as file content. A null sequence makes SelectMany
            // throw.
            return TransformUserInput(ReadDtos(lines.SelectMany(s => Encoding.UTF8.GetBytes(s + Environment.NewLine)).ToArray()));
        }

        private static (List<UserInputAddress>, List<WatchTableError>) TransformUserInput(IEnumerable<WatchTableAddressDto> dtos)
        {
            var output = new List<UserInputAddress>();
            var warnings = new List<WatchTableError>();
            foreach (var dto in dtos)
            {
                // The checks run in order: pattern, missing type, unknown type, width mismatch.
                // The first check that fails records one error and skips the row.
                if (AbsoluteAddressParser.isMarkedAsAbsoluteAddress(dto.Name))
                {
                    if (!AbsoluteAddressParser.IsValid(dto.Name))
                    {
                        warnings.Add(new WatchTableError(dto, WatchTableErrorCode.AbsoluteAddressInvalid));
                        continue;
                    }
                    if (dto.Type == null)
                    {
                        warnings.Add(new WatchTableError(dto, WatchTableErrorCode.AbsoluteAddressMissingType));
                        continue;
                    }
                    if (dto.Type is Models.UnknownScalarType)
                    {
                        warnings.Add(new WatchTableError(dto, WatchTableErrorCode.AbsoluteAddressUnknownType));
                        continue;
                    }

                    var (areaPrefix, sizeSpecifier, totalOffset) = AbsoluteAddressParser.ExtractProperties(dto.Name);
                    // For example, the letter W gives 16 bits, so the type's BitWidth must also be
                    // 16. An address with no size letter or with X needs a 1-bit type.
                    if (sizeSpecifier.WidthInBits != dto.Type.BitWidth)
                    {
                        warnings.Add(new WatchTableError(dto, WatchTableErrorCode.AbsoluteAddressTypeMismatch));
                        continue;
                    }

                    var address = new AbsoluteAddress(dto.Name)
                    {
                        Length = sizeSpecifier.WidthInBits,
                        BitOffset = totalOffset,
                        Area = areaPrefix,
                        Type = dto.Type,
                    };

                    output.Add(address);
                }
                else if (!String.IsNullOrWhiteSpace(dto.Name))
                {
                    var address = new SymbolAddress(dto.Name);
                    output.Add(address);
                }
            }

            return (output, warnings);
        }

        private static IEnumerable<WatchTableAddressDto> ReadDtos(string file)
        {
            using var reader = new StreamReader(file);
            // Because there is no header, every row counts as data. Tolerating missing fields lets
            // a row that holds only a name load with a null type.
            using var csv = new CsvReader(reader, new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                HasHeaderRecord = false,
                TrimOptions = TrimOptions.Trim,
                MissingFieldFound = null,
                Delimiter = ":",
                AllowComments = true,
                Comment = '#',
            });
            // The class map turns the type column into a ScalarType, or into null when it is
            // empty.
            csv.Context.RegisterClassMap<WatchTableAddressDtoMap>();
            // ToList reads every row now, because the reader is disposed when this method returns.
            return csv.GetRecords<WatchTableAddressDto>().ToList();
        }

        private static IEnumerable<WatchTableAddressDto> ReadDtos(byte[] fileContent)
        {
            // The bytes are decoded by StreamReader, which defaults to UTF-8.
            using var stream = new MemoryStream(fileContent);
            using var reader = new StreamReader(stream);
            using var csv = new CsvReader(reader, new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                HasHeaderRecord = false,
                TrimOptions = TrimOptions.Trim,
                MissingFieldFound = null,
                Delimiter = ":",
                AllowComments = true,
                Comment = '#',
            });
            csv.Context.RegisterClassMap<WatchTableAddressDtoMap>();
            // Rows are materialised here too, before the stream and the reader are disposed.
            return csv.GetRecords<WatchTableAddressDto>().ToList();
        }
    }
}
