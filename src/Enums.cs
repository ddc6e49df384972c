/// <summary>
/// Only ErrorCode has members: Code is 0, Message is 1.
/// </summary>
public enum ErrorCode
{
    Code,
    Message
}

public enum MARStatus { }

public enum MARType { }

public enum Status { }

public enum Sections { }

public enum Result { }

public enum UserType { }

public enum Site { }
