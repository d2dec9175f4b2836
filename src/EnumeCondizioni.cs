/// <summary>
/// Three enums listing variable types, logic connectors (including NONE) and comparison operators.
/// </summary>
public enum ArticyVariableType
{
	Boolean = 0,
	Integer = 1,
	String = 2
}

public enum ArticyLogicOperator
{
	AND = 0,
	OR = 1,
	NONE = 2
}

public enum ArticyConditionOperator
{
	Equal = 0,
	NotEqual = 1,
	GreaterThan = 2,
	GreaterThanEqual = 3,
	LesserThan = 4,
	LesserThanEqual = 5
}
