/*
 * Pairs the user's input text with the type results found for it, keeping the collection as passed
 * in rather than copying it. GetDTO maps each result to its DTO in order, producing a
 * UserSymbolInputResultDto.
 */
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Results.TypeResults
{
	public class UserInputResult : ResultForUserInput.IUserInputResult, IDTOProvider<UserSymbolInputResultDto>
	{
		public string UserInput { get; private set; }

		public IReadOnlyCollection<ITypeResult> TypeResults { get; private set; }

		internal UserInputResult(string userInput, IReadOnlyCollection<ITypeResult> typeResults)
		{
			UserInput = userInput;
			TypeResults = typeResults;
		}

		public UserSymbolInputResultDto GetDTO()
		{
			var typeResultDtos = new List<TypeResultDto>();
			foreach (var typeResult in TypeResults)
			{
				typeResultDtos.Add(typeResult.GetDTO());
			}
			return new UserSymbolInputResultDto(this.UserInput, typeResultDtos);
		}
	}
}
