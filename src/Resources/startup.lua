-- The first script the game runs (Init, through LuaSvr.xsStart). It holds the handler that Init
-- routes every Lua error to.
function __G_traceback_from_csharp__(msg)
	print("lua error: " .. tostring(msg))
end

print("startup done")
