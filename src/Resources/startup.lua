-- The first script the game runs (Init, through LuaSvr.xsStart): the handler that Init routes every
-- Lua error to, then the bindings of the game beyond the patch set.
function __G_traceback_from_csharp__(msg)
	print("lua error: " .. tostring(msg))
end

XS.ExportUtils.BindAtGame()
print("startup done")
