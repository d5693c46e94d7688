// Joins the two halves of the module: each class calls functions that only the other declares.
global using static Module1;
global using static DrariVio.Librarian.Module1;
