namespace Brarovo.Data { }
